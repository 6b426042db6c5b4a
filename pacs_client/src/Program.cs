/*
 * Runs the program as a single instance. The first launch owns a named mutex, exposes a
 * RemoteObject singleton on a local IPC channel and runs FormMain. Any later launch quotes its
 * command-line arguments, sends them through a client proxy of that object and exits.
 * RemoteObject.setCmd receives them on a remoting thread and hands them to the open FormMain on
 * its UI thread.
 */
using System;
using System.Windows.Forms;

namespace pacs_client
{
	static class Program
	{
        /// <summary>
        /// Static so the owned mutex stays referenced until the process exits.
        /// </summary>
        private static System.Threading.Mutex m_mutex = null;

		[STAThread]
		static void Main()
		{
            m_mutex = new System.Threading.Mutex(false, "PACS Client | TELSAVEX DICOM Tools");
            // A zero timeout never blocks: false means another instance owns the mutex, so this
            // launch forwards its arguments and exits. Under Mono, where the mutex is not shared
            // between processes, a lock file in the temp folder (beside Mono's IPC socket) tells.
            if (!m_mutex.WaitOne(0, false) ||
                !misc.ProcLock.isFirst(System.IO.Path.GetTempPath(), "PACS Client | TELSAVEX DICOM Tools"))
            {
                // Element 0 is the program path, so the loop starts at 1; "a b" and "c" become
                // "\"a b\" \"c\"".
                string[] astr = System.Environment.GetCommandLineArgs();
                string strArg = "";
                if (2 <= astr.Length)
                {
                    int i;
                    for (i = 1; i < astr.Length; i++)
                    {
                        // A space goes only between quoted items, never before the first.
                        if ( 1 < i )
                        {
                            strArg += " ";
                        }
                        strArg += "\"" + astr[i] + "\"";

                    }
                }
                // Any failure is caught and ignored; this launch still exits without a window.
                try
                {
                    // With the client type registered, the following new RemoteObject() yields a
                    // proxy bound to the first instance's URL, not a local object.
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(
                        new System.Runtime.Remoting.Channels.Ipc.IpcChannel(), false);

                    System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownClientType(typeof(RemoteObject), "ipc://TELSAVEX_PACS_CLIENT/RemoteObjectPacs");
                    RemoteObject remoteObject = new RemoteObject();
                    remoteObject.setCmd( strArg );
                }
                catch
                {

                }

                return;
            }

            try
            {
                System.Collections.Hashtable props = new System.Collections.Hashtable();
                // The port name must match the host part of the ipc URL used by later launches.
                props["portName"] = "TELSAVEX_PACS_CLIENT";
                // Only the current user's account may connect to the channel.
                props["authorizedGroup"] = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                props["exclusiveAddressUse"] = true;

                System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider serverProvider =
                    new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
                // Low filtering limits deserialization to basic types, which covers the single
                // string argument.
                serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(
                    new System.Runtime.Remoting.Channels.Ipc.IpcChannel(props,
                        new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider(),
                        serverProvider), false);

                // Singleton mode serves every incoming call from one RemoteObject instance.
                System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteObject), "RemoteObjectPacs",
                    System.Runtime.Remoting.WellKnownObjectMode.Singleton);
            }
            catch
            {

            }
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            FormMain frm = new FormMain();
            // Hooked before Run so onIdle fires from the first idle pass of the message loop.
            Application.Idle += new System.EventHandler(frm.onIdle);
            try
            {
                Application.Run(frm);
            }
            catch( Exception e )
            {
                // An exception escaping the message loop is shown with its stack trace, then Main
                // returns.
                MessageBox.Show("Error:" + e.Message + "\n" + e.StackTrace );
            }
		}

        public class RemoteObject : MarshalByRefObject
        {
            private delegate void conveyCmdHandler( FormMain frm, string strArg );

            /// <summary>
            /// Takes the first open FormMain; Invoke blocks this remoting thread until the UI
            /// thread has run conveyCmd. With no FormMain open, the arguments are ignored.
            /// </summary>
            public void setCmd(string strArg)
            {
                System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
                FormMain frm;
                foreach (System.Windows.Forms.Form frmInst in fc)
                {
                    frm = frmInst as FormMain;
                    if (frm != null)
                    {
                        FormMain frm2 = frm;                        
                        conveyCmdHandler handler = new conveyCmdHandler( conveyCmd );
                        frm2.Invoke( handler, new object[]{ frm, strArg } );
                        return;
                    }
                }
            }
            private void conveyCmd( FormMain frmMain, string strArg )
            {
                frmMain.setCmd(strArg);
            }

        }

    }
}
