using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

// Shared by the test projects that run a program's forms: a program's FormMain with its own
// (private) members reached by name, and the answers to the windows an action opens.
class Frm<TForm> : IDisposable where TForm : Form, new()
{
    public readonly TForm form = new TForm();
    const BindingFlags BF = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public T Field<T>(string strName) { return (T)typeof(TForm).GetField(strName, BF).GetValue(form); }
    public object Get(string strName)
    {
        PropertyInfo pi = typeof(TForm).GetProperty(strName, BF);
        return pi != null ? pi.GetValue(form) : typeof(TForm).GetField(strName, BF).GetValue(form);
    }
    public object Call(string strName, params object[] aobjArg)
    {
        foreach (MethodInfo mi in typeof(TForm).GetMethods(BF))
        {
            if (mi.Name == strName && mi.GetParameters().Length == aobjArg.Length) { return mi.Invoke(form, aobjArg); }
        }
        throw new MissingMethodException(strName);
    }
    public void Dispose() { form.Dispose(); }
}

static class Dialogs
{
    /// <summary>
    /// Runs actArg and answers the windows it opens (Mono's own): each message box is closed and
    /// its text returned; a file dialog is given strPathFileArg and accepted, or cancelled when it is null.
    /// </summary>
    public static List<string> answer(Action actArg, string strPathFileArg)
    {
        List<string> lstMsg = new List<string>();
        Timer tmr = new Timer { Interval = 100 };
        tmr.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lstMsg.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                    break;
                }
                if (f.GetType().Name == "DialogForm")
                {
                    if (strPathFileArg == null) { f.Close(); break; }
                    foreach (Control c in f.Controls)
                    {
                        ComboBox cmb = c as ComboBox;
                        if (cmb != null && cmb.DropDownStyle == ComboBoxStyle.DropDown) { cmb.Text = strPathFileArg; }
                    }
                    f.AcceptButton.PerformClick();
                    break;
                }
            }
        };
        tmr.Start();
        try { actArg(); } finally { tmr.Dispose(); }
        return lstMsg;
    }
}
