using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Xunit;

// Every AccountService host listens on the one address in HostApp's App.config.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Programs
    {
        /// <summary>Starts a built program of the solution, copied beside the tests, with its own configuration.</summary>
        public static Process Start(string exe)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo info = new ProcessStartInfo(mono ? "mono" : path, mono ? "\"" + path + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            return Process.Start(info);
        }

        /// <summary>
        /// Does the dispatcher's part of one call on an opened host: every parameter inspector of the
        /// operation gets BeforeCall, the service answers, then AfterCall with BeforeCall's result.
        /// </summary>
        public static void Dispatch(ServiceHost host, object service, string operation, params object[] inputs)
        {
            DispatchOperation op = host.ChannelDispatchers.Cast<ChannelDispatcher>()
                .SelectMany(cd => cd.Endpoints).Single().DispatchRuntime.Operations[operation];
            object[] states = op.ParameterInspectors.Select(i => i.BeforeCall(operation, inputs)).ToArray();
            object result = service.GetType().GetMethod(operation).Invoke(service, inputs);
            for (int i = 0; i < states.Length; i++)
                op.ParameterInspectors[i].AfterCall(operation, new object[0], result, states[i]);
        }
    }
}
