/*
 * Hosts the AccountService over WCF from a small form, logging host state changes and every
 * operation call into the list box. Clicking Open builds a ServiceHost, wires its Opened and
 * Closed events, attaches an OptDetectiveServiceBehavior whose before and after call events feed
 * the list, then opens the host; Close shuts it down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using InspectorLib;
using ZalviFen;

namespace HostApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stays null until Open is first clicked; each Open click replaces it with a new host.
        /// </summary>
        ServiceHost host = null;
        public Form1()
        {
            InitializeComponent();
            btnOpen.Enabled = true;
            btnClose.Enabled = false;
            
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            host = new ServiceHost(typeof(AccountService));

            // These handlers swap the buttons, so Close is enabled only while a host is open.
            host.Opened += delegate 
            {
                lstOperationCalls.Items.Add(string.Format("Servis açık {0}", DateTime.Now.ToLongTimeString()));
                btnOpen.Enabled = false;
                btnClose.Enabled = true;
            };

            host.Closed += delegate 
            {
                lstOperationCalls.Items.Add(string.Format("Servis kapatıldı {0}", DateTime.Now.ToLongTimeString()));
                btnOpen.Enabled = true;
                btnClose.Enabled = false;
            };

            OptDetectiveServiceBehavior behavior = new OptDetectiveServiceBehavior();

            // The behavior is added only when no behavior of this type is already registered, and
            // it must be added before Open, because WCF reads the description when the host opens.
            if (host.Description.Behaviors.Find<OptDetectiveServiceBehavior>() == null)
            {
                host.Description.Behaviors.Add(behavior);
            }
            behavior.ServiceOperationAfterCalled += delegate(object snd, OptAfterCallEventArgs arg)
            {
                string state = string.Format(@"{0} {1} {2} {3} [{4}]", arg.ServiceName, arg.OperationName, arg.ReturnValue, arg.CallTime, "After Call");
                lstOperationCalls.Items.Add(state);
            };
            behavior.ServiceOperationBeforeCalled += delegate(object snd, OptBeforeCallEventArgs arg)
            {
                string state =string.Format(@"{0} {1} {2} {3} [{4}]", arg.ServiceName, arg.OperationName, arg.Inputs.Length, arg.CallTime, "Before Call");
                lstOperationCalls.Items.Add(state);
            };
            host.Open();
        }
        
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            host.Close();
        }
    }
}
