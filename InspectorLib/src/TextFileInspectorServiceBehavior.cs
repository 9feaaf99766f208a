/*
 * Attaches WCF parameter inspectors to every operation of a service, so that each call is either
 * appended to a text log or reported through events. A service behavior walks every endpoint's
 * contract operations when dispatch is built and adds an operation behavior to each one. That
 * operation behavior then adds an inspector to the dispatch operation's ParameterInspectors list.
 * On the event path, each inspector raises its event, the operation behavior re-raises it, and the
 * service behavior re-raises it again, so one subscriber on the service behavior sees the calls of
 * all operations.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.ServiceModel.Dispatcher;
using System.IO;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
namespace InspectorLib
{
    /// <summary>
    /// Meant as an attribute on a service class. Its only work happens in ApplyDispatchBehavior;
    /// the other interface members do nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TextFileInspectorServiceBehavior : Attribute, IServiceBehavior
    {


        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {

        }


        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints)
            {
                foreach (OperationDescription op in endpoint.Contract.Operations)
                {
                    // A new operation behavior is made for each operation, so each operation later
                    // gets its own TextFileInspector.
                    op.Behaviors.Add(new InspectorLib.TextFileInspectorOperationBehavior());
                }
            }
        }


        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {


        }
    }




    /// <summary>
    /// Adds the file-logging inspector to the server-side dispatch of one operation. It does
    /// nothing on the client side, because ApplyClientBehavior is empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TextFileInspectorOperationBehavior : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {


        }


        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {


        }


        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Parent.Type is the service implementation type. When it is null, no inspector is
            // added and the operation is not logged. Otherwise the log shows the type's short
            // name, without its namespace.
            if (dispatchOperation.Parent.Type != null)
                dispatchOperation.ParameterInspectors.Add(new InspectorLib.TextFileInspector(dispatchOperation.Parent.Type.Name));
        }


        public void Validate(OperationDescription operationDescription)
        {


        }
    }



    public class TextFileInspector : IParameterInspector
    {


        public string ServiceName { get; set; }

        /// <summary>
        /// The path is resolved from the process's current directory when the inspector is built.
        /// Inspectors created while that directory is the same therefore share one file.
        /// </summary>
        string _textFilePath = Path.Combine(Environment.CurrentDirectory, "OperationCallLog.txt");
        // Every inspector may write the same file, so concurrent calls take turns.
        static readonly object _fileLock = new object();
        public TextFileInspector(string serviceName)
        {
            ServiceName = serviceName;
        }




        /// <summary>
        /// Ignores outputs and correlationState. It writes a header with the local time of day (no
        /// date), then "Return Value", then the value through Convert.ToString, which gives an
        /// empty line for a null return.
        /// </summary>
        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(String.Format("After Call -> Service {0}, Time {1}, Operation Name {2}", ServiceName, DateTime.Now.ToLongTimeString(), operationName));
            builder.AppendLine("Return Value");
            builder.AppendLine(Convert.ToString(returnValue));

            lock (_fileLock)
            {
                StreamWriter writer = File.AppendText(_textFilePath);
                // WriteLine on text that already ends in a newline leaves a blank line between
                // logged blocks.
                writer.WriteLine(builder.ToString());
                writer.Close();
            }

        }


        /// <summary>
        /// Each input goes on its own line. For example, inputs {5, null} give the lines "5" and an
        /// empty line. The returned text comes back to this inspector's AfterCall as
        /// correlationState.
        /// </summary>
        public object BeforeCall(string operationName, object[] inputs)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(String.Format("Before Call -> Service {0}, Time {1}, Operation Name {2}", ServiceName,DateTime.Now.ToLongTimeString(), operationName));
            builder.AppendLine("Inputs");
            foreach (object input in inputs)
            {
                builder.AppendLine(Convert.ToString(input));
            }

            lock (_fileLock)
            {
                StreamWriter writer = File.AppendText(_textFilePath);
                writer.WriteLine(builder.ToString());
                writer.Close();
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// Instead of writing anywhere, it packs each call into event args and raises an event.
    /// Handlers run synchronously inside the dispatch of the call, so a slow handler delays the
    /// operation.
    /// </summary>
    public class OptDetective : IParameterInspector
    {

        public string ServiceName { get; set; }

        public event EventHandler<OptAfterCallEventArgs> AfterCalled;
        public event EventHandler<OptBeforeCallEventArgs> BeforeCalled;

        public void OnAfterCalled(OptAfterCallEventArgs args)
        {
            if (AfterCalled != null)
                AfterCalled(this, args);
        }
        public void OnBeforeCalled(OptBeforeCallEventArgs args)
        {
            if (BeforeCalled != null)
                BeforeCalled(this, args);
        }



        public OptDetective(string serviceName)
        {
            this.ServiceName = serviceName;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {

            OptAfterCallEventArgs args = new OptAfterCallEventArgs();
            args.ServiceName = ServiceName;
            args.CallTime = DateTime.Now;
            args.CorrelationState = correlationState;
            args.OperationName = operationName;
            args.Outputs = outputs;
            args.ReturnValue = returnValue;
            OnAfterCalled(args);
        }

        /// <summary>
        /// Returning null means the CorrelationState that WCF hands back to AfterCall for this
        /// inspector is null.
        /// </summary>
        public object BeforeCall(string operationName, object[] inputs)
        {
            OptBeforeCallEventArgs args = new OptBeforeCallEventArgs();
            args.ServiceName = ServiceName;
            args.Inputs = inputs;
            args.CallTime = DateTime.Now;
            args.OperationName = operationName;
            OnBeforeCalled(args);
            return null;
        }
    }

    /// <summary>
    /// This is not an Attribute, so it has to be added to the host's description behaviors in code.
    /// Its events collect the calls of every operation on every endpoint.
    /// </summary>
    public class OptDetectiveServiceBehavior : IServiceBehavior
    {

        public event EventHandler<OptAfterCallEventArgs> ServiceOperationAfterCalled;
        public event EventHandler<OptBeforeCallEventArgs> ServiceOperationBeforeCalled;

        public void OnServiceOperationAfterCalled(OptAfterCallEventArgs args)
        {
            if (ServiceOperationAfterCalled != null)
                ServiceOperationAfterCalled(this, args);
        }
        public void OnServiceOperationBeforeCalled(OptBeforeCallEventArgs args)
        {
            if (ServiceOperationBeforeCalled != null)
                ServiceOperationBeforeCalled(this, args);
        }



        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {

        }


        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints)
            {
                foreach (OperationDescription op in endpoint.Contract.Operations)
                {
                    OptDetectiveOperationBehavior behavior = new OptDetectiveOperationBehavior();
                    // The lambdas call the On methods, which read the event only when a call
                    // happens. Handlers attached after the host opens are therefore still reached.
                    // Subscribers receive this service behavior as sender, together with the same
                    // args object the inspector built.
                    behavior.ServiceOperationAfterCalled += (snd, args) => { OnServiceOperationAfterCalled(args); };
                    behavior.ServiceOperationBeforeCalled += (snd, args) => { OnServiceOperationBeforeCalled(args); };

                    op.Behaviors.Add(behavior);

                }
            }
        }


        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {


        }
    }



    /// <summary>
    /// Outputs holds the out and ref values of the operation. CallTime is the local time taken when
    /// the inspector runs, after the operation has returned.
    /// </summary>
    public class OptAfterCallEventArgs : EventArgs
    {

        public string ServiceName { get; set; }
        public string OperationName { get; set; }
        public object ReturnValue { get; set; }
        public object CorrelationState { get; set; }
        public object[] Outputs { get; set; }
        public DateTime CallTime { get; set; }

    }

    /// <summary>
    /// Inputs is the array that the inspector received, passed on as is and not copied here.
    /// </summary>
    public class OptBeforeCallEventArgs : EventArgs
    {



        public string ServiceName { get; set; }
        public string OperationName { get; set; }
        public object[] Inputs { get; set; }
        public DateTime CallTime { get; set; }

    }


    /// <summary>
    /// Relays the events of its OptDetective one level up. It can also be added to the behaviors of
    /// a single operation on its own, without the service behavior.
    /// </summary>
    public class OptDetectiveOperationBehavior : IOperationBehavior
    {

        public event EventHandler<OptAfterCallEventArgs> ServiceOperationAfterCalled;
        public event EventHandler<OptBeforeCallEventArgs> ServiceOperationBeforeCalled;

        public void OnServiceOperationAfterCalled(OptAfterCallEventArgs args)
        {
            if (ServiceOperationAfterCalled != null)
                ServiceOperationAfterCalled(this, args);
        }
        public void OnServiceOperationBeforeCalled(OptBeforeCallEventArgs args)
        {
            if (ServiceOperationBeforeCalled != null)
                ServiceOperationBeforeCalled(this, args);
        }



        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {


        }


        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {


        }


        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Like the file-logging behavior, it adds nothing when the dispatch runtime has no
            // service type.
            if (dispatchOperation.Parent.Type != null)
            {
                OptDetective detective = new OptDetective(dispatchOperation.Parent.Type.Name);
                // The sender is replaced by this operation behavior, and the args pass through
                // unchanged.
                detective.AfterCalled += (snd, arg) => { OnServiceOperationAfterCalled(arg); };
                detective.BeforeCalled += (snd, arg) => { OnServiceOperationBeforeCalled(arg); };
                dispatchOperation.ParameterInspectors.Add(detective);
            }


        }


        public void Validate(OperationDescription operationDescription)
        {


        }
    }
}
