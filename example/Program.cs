/*
 * Does the host's part so that the add-in can be tried here: it starts Connect with the stand-in
 * automation root, in the host's order, and reads commands from standard input, one per line.
 * open, select, form, add and value set up what the host would show; windows lists the open
 * windows; any other line calls the add-in's public method of that name, as the script does.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extensibility;
using VisualStudioJawsAddin;
using VisualStudioStandIn;

static class Program
{
    static void Main()
    {
        var dte = new Dte();
        var addIn = new Connect();
        Array custom = new object[0];
        addIn.OnConnection(dte, ext_ConnectMode.ext_cm_Startup, new AddInObject(), ref custom);
        addIn.OnStartupComplete(ref custom);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(dte, addIn, words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        addIn.OnBeginShutdown(ref custom);
        addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        foreach (EnvDTE.Window window in dte.Windows)
            window.Close();
    }

    static void Run(Dte dte, Connect addIn, string[] w)
    {
        Func<int, int> n = i => int.Parse(w[i]);
        switch (w[0])
        {
            case "open":
                dte.OpenText(Path.GetFileName(w[1]), File.ReadAllLines(w[1]), n(2), n(3));
                break;
            case "select":
                ((VisualStudioStandIn.TextDocument)dte.ActiveDocument).Select(n(1), n(2), n(3), n(4));
                break;
            case "form":
                dte.OpenForm(w[1], n(2), n(3));
                break;
            case "add":
                dte.AddControl(typeof(Control).Assembly.GetType("System.Windows.Forms." + w[1], true), w[2],
                               new Rectangle(n(3), n(4), n(5), n(6)), w.Length > 7 ? w[7] : null);
                break;
            case "value":
                dte.PausedDebugger.Values[w[1]] = string.Join(" ", w.Skip(2));
                break;
            case "windows":
                foreach (EnvDTE.Window window in dte.Windows)
                    Console.WriteLine((window == dte.ActiveWindow ? "* " : "  ") + window.Caption);
                break;
            default:
                var method = typeof(Connect).GetMethod(w[0]);
                if (method == null)
                    throw new ArgumentException("no such query: " + w[0]);
                var args = method.GetParameters().Select((p, i) => Convert.ChangeType(w[i + 1], p.ParameterType)).ToArray();
                var result = method.Invoke(addIn, args);
                if (method.ReturnType != typeof(void))
                    Console.WriteLine(result ?? "(null)");
                break;
        }
    }
}
