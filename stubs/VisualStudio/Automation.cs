/*
 * Stand-in for the host's automation objects: the automation root, its windows, events and
 * debugger, and the add-in object. The host cannot run here, so these classes implement the
 * project's own EnvDTE declarations on state that the host side (the example or a test) sets up.
 * A designer window's Object is the IDesignerHost of a real DesignSurface from System.Design.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;

namespace VisualStudioStandIn
{
    /// <summary>The automation root that the host hands to OnConnection.</summary>
    public class Dte : DTE2
    {
        internal readonly List<EditorWindow> OpenWindows = new List<EditorWindow>();
        public readonly PausedDebugger PausedDebugger = new PausedDebugger();
        public readonly DebuggerEventSource DebuggerEvents = new DebuggerEventSource();

        public string Name => "stand-in host";
        public Windows Windows => new WindowList(OpenWindows);
        public Events Events => new HostEvents(DebuggerEvents);
        public Window ActiveWindow { get; private set; }
        public Document ActiveDocument => (ActiveWindow as EditorWindow)?.Document;
        public Debugger Debugger => PausedDebugger;

        /// <summary>Opens a text window on the lines given, with the caret at line and column.</summary>
        public TextDocument OpenText(string caption, string[] lines, int line, int column)
        {
            var document = new TextDocument(caption, lines);
            document.Select(line, column, line, column);
            Open(new EditorWindow(this, caption, document, null));
            return document;
        }

        /// <summary>Opens a designer window on a new form of that name and size.</summary>
        public void OpenForm(string name, int width, int height)
        {
            var surface = new DesignSurface(typeof(Form));
            var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            var form = (Form)host.RootComponent;
            form.Name = form.Site.Name = name;
            form.Size = new Size(width, height);
            Open(new EditorWindow(this, name + " [Design]", null, surface));
        }

        /// <summary>
        /// Adds a control to the active designer's form, or into the named container on it, as the
        /// host's generated designer code does.
        /// </summary>
        public void AddControl(Type type, string name, Rectangle bounds, string container = null)
        {
            var host = (IDesignerHost)ActiveWindow.Object;
            var control = (Control)host.CreateComponent(type, name);
            control.Name = name;
            control.Bounds = bounds;
            ((Control)(container == null ? host.RootComponent : host.Container.Components[container])).Controls.Add(control);
        }

        private void Open(EditorWindow window)
        {
            OpenWindows.Add(window);
            ActiveWindow = window;
        }
    }

    public class AddInObject : AddIn
    {
        public string Description { get; set; } = "VisualStudioJawsAddin";
    }

    /// <summary>A text window holds a text document; a designer window holds a designer host.</summary>
    public class EditorWindow : Window
    {
        private readonly Dte _dte;
        private readonly DesignSurface _designSurface;

        internal EditorWindow(Dte dte, string caption, TextDocument document, DesignSurface designSurface)
        {
            _dte = dte;
            _designSurface = designSurface;
            Caption = caption;
            Document = document;
        }

        public object Object => _designSurface?.GetService(typeof(IDesignerHost));
        public string Caption { get; set; }
        public TextDocument Document { get; }

        /// <summary>The stand-in holds no unsaved changes, so every choice just closes.</summary>
        public void Close(vsSaveChanges SaveChanges = vsSaveChanges.vsSaveChangesNo)
        {
            _dte.OpenWindows.Remove(this);
            _designSurface?.Dispose();
        }
    }

    public class WindowList : Windows
    {
        private readonly List<EditorWindow> _windows;

        internal WindowList(List<EditorWindow> windows) => _windows = windows;

        /// <summary>By position from 1, or by caption.</summary>
        public Window Item(object index) =>
            index is int position ? _windows[position - 1] : _windows.First(w => w.Caption == (string)index);

        /// <summary>Walks a copy, so that windows can be closed during the walk.</summary>
        public System.Collections.IEnumerator GetEnumerator() => _windows.ToList().GetEnumerator();
    }

    public class HostEvents : Events
    {
        internal HostEvents(DebuggerEvents debuggerEvents) => DebuggerEvents = debuggerEvents;

        public DebuggerEvents DebuggerEvents { get; }
    }

    public class DebuggerEventSource : DebuggerEvents
    {
        public event _dispDebuggerEvents_OnEnterRunModeEventHandler OnEnterRunMode;
        public event _dispDebuggerEvents_OnEnterDesignModeEventHandler OnEnterDesignMode;
        public event _dispDebuggerEvents_OnEnterBreakModeEventHandler OnEnterBreakMode;

        /// <summary>What is subscribed to each event, in declaration order.</summary>
        public Delegate[] Handlers => new Delegate[] { OnEnterRunMode, OnEnterDesignMode, OnEnterBreakMode };
    }

    /// <summary>A debugger paused on a program whose values the host side gives.</summary>
    public class PausedDebugger : Debugger
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public Expression GetExpression(string ExpressionText, bool UseAutoExpandRules = false, int Timeout = -1) =>
            new EvaluatedExpression(ExpressionText,
                ExpressionText != null && Values.TryGetValue(ExpressionText, out var value) ? value : "(the paused program holds no value for this)");
    }

    public class EvaluatedExpression : Expression
    {
        internal EvaluatedExpression(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }
}
