/*
 * Exposes queries that a screen-reader script can call on the host editor: the caret's line and
 * the document's line count, a description of the selected designer control, a list of designer
 * components with selection by position, and the debugger's value of the symbol under the caret.
 * Connect keeps the host automation root it receives in OnConnection. Every query reads the active
 * document or active window from that root at call time, so nothing is cached between calls.
 * Designer queries go through the window's IDesignerHost and its ISelectionService. The variable
 * query passes the caret text found by SymbolFinder to the debugger's expression evaluator.
 */
using System;
using Extensibility;
using EnvDTE;
using EnvDTE80;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace VisualStudioJawsAddin
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />  
    [ProgId("VisualStudioJawsAddin.Connect")]
    public class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Set in OnConnection. Every query reads the active window, document or debugger through
        /// it, so the add-in must be connected before any query is called.
        /// </summary>
        private DTE2 _applicationObject;
        private AddIn _addInInstance;
        /// <summary>
        /// Kept so that the debugger handlers stay subscribed as long as the add-in is connected.
        /// </summary>
        private DebuggerEvents _debuggerEvents;

        /// <summary>
        /// Each value equals the matching host debugger mode, so a mode read from the debugger can
        /// be cast straight to this enum.
        /// </summary>
        enum IDEMode
        {
            // See the dbgDebugMode interface to understand these values.
            Design = (int)EnvDTE.dbgDebugMode.dbgDesignMode,
            Debug = (int)EnvDTE.dbgDebugMode.dbgBreakMode,
            Run = (int)EnvDTE.dbgDebugMode.dbgRunMode
        }

        /// <summary>Implements the constructor for the Add-in object. Place your initialization code within this method.</summary>
        public Connect()
        {
        }

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            // The cast to DTE2 gives access to ActiveWindow, ActiveDocument, Windows and Debugger.
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;
            _debuggerEvents = _applicationObject.Events.DebuggerEvents;
            _debuggerEvents.OnEnterBreakMode += OnEnterBreakMode;
            _debuggerEvents.OnEnterDesignMode += OnEnterDesignMode;
            _debuggerEvents.OnEnterRunMode += OnEnterRunMode;
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {

        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void CloseNonactiveWindows()
        {
            foreach (Window win in _applicationObject.Windows)
            {
                if (_applicationObject.ActiveWindow == win)
                {
                    continue;
                }
                // Prompting, as the host's own close commands do, loses no unsaved work.
                win.Close(vsSaveChanges.vsSaveChangesPrompt);
            }
        }

        public int CurrentLineNum()
        {
            // Returns 0 when there is no active document or it is not a text document. Real line
            // numbers start at 1, so 0 never clashes with a real line.
            var doc = _applicationObject.ActiveDocument;
            if (doc == null || doc.Type != "Text")
                return 0;
            var objSelection = (TextSelection)doc.Selection;
            var selPoint = objSelection.ActivePoint;
            // An edit point is made from the caret's point, so reading its line does not move the
            // caret.
            var editPoint = selPoint.CreateEditPoint();

            return editPoint.Line;
        }

        public string GetLocation()
        {
            // The window object is a designer host only when a form designer is active. In every
            // other case the method returns an empty string.
            if (_applicationObject.ActiveWindow.Object is IDesignerHost host)
            {
                if (host.GetService(typeof (ISelectionService)) is ISelectionService selection)
                {
                    // Only a Control can be described. A selected non-visual component falls
                    // through to the empty result.
                    if (selection.PrimarySelection is Control ctrl)
                    {
                        var result = new StringBuilder();
                        result.Append(ctrl.Name);
                        // Forms and user controls are the design surface, so their size is
                        // reported instead of a position. For example, a form "Form1" of 300 by
                        // 200 gives "Form1 is a form with size: 300 200".
                        if (ctrl is UserControl || ctrl is Form)
                            result.AppendFormat(" is a form with size: {0} {1}", ctrl.Size.Width, ctrl.Size.Height);
                        else
                        {
                            // Location is relative to the parent. A button at 10, 20 inside a
                            // panel gives " 10 20 is contained in panel1 which is a Panel".
                            result.AppendFormat(" {0} {1}", ctrl.Location.X, ctrl.Location.Y);
                            if (!(ctrl.Parent is UserControl) && !(ctrl.Parent is Form))
                            {
                                result.AppendFormat(" is contained in {0} which is a {1}", ctrl.Parent.Name,
                                                    ctrl.Parent.GetType().Name);
                            }
                        }
                        // Overlap text is always appended. It is empty when no sibling intersects
                        // the control.
                        result.Append(CheckOverlap(ctrl));
                        return result.ToString();

                    }
                }
            }
            return "";
        }


        public string GetComponentList()
        {
            // Get the designer host.
            if (_applicationObject.ActiveWindow.Object is IDesignerHost host)
            {
                // Entries follow the container's enumeration order. MoveToComponent indexes the
                // same collection, so entry n of this list matches index n there.
                var components = host.Container.Components;
                var comps = new string[components.Count];
                var i = 0;
                // Display the components.
                foreach (var comp in components)
                {
                    var props = TypeDescriptor.GetProperties(comp);
                    var nameProp = props["Name"];
                    // The name is read through TypeDescriptor, because components that are not
                    // controls have no Name member of their own.
                    comps[i] = nameProp.GetValue(comp) + " is of type " + TypeDescriptor.GetClassName(comp);
                    i++;
                }
                // Entries are joined with "|", for example "Form1 is of type Form|button1 is of
                // type Button".
                return string.Join("|", comps);
            }
            return "";
        }


        public bool MoveToComponent(int iSelectedComponent)
        {
            if (_applicationObject.ActiveWindow.Object is IDesignerHost host)
            {
                var comps = host.Container.Components;
                // The index counts from 1, so 1 selects the first component listed by
                // GetComponentList.
                var selectedComp = comps[iSelectedComponent - 1];

                var selSvc = (ISelectionService)
                             host.GetService(typeof(ISelectionService));

                var compArr = new IComponent[] { selectedComp };
                // Replace clears the current selection, so the designer's primary selection
                // becomes this component, and GetLocation then describes it.
                selSvc.SetSelectedComponents(compArr, SelectionTypes.Replace);

                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the line count, 0 when the active document is not text, or -1 when the
        /// automation calls throw.
        /// </summary>
        public int NumLines()
        {
            var numLines = 0;
            var doc = _applicationObject.ActiveDocument;
            if (doc == null || doc.Type != "Text")
                return numLines;

            try
            {
                var objSelection = (TextSelection)doc.Selection;
                var selPoint = objSelection.ActivePoint;
                var editPoint = selPoint.CreateEditPoint();

                // Moving a separate edit point to the end of the document leaves the caret where
                // it is. The line of that end point is the line count, for example 42 for a
                // 42-line file.
                editPoint.EndOfDocument(); //This method takes no arguments.
                
                return editPoint.Line;
            }
            catch (System.Exception)
            {
                numLines = -1;
            }
            return numLines;
        }

        public string GetVariableValue()
        {
            if (_applicationObject == null) return null;

            // The symbol is either the selected text or the word under the caret, for example
            // "foo.bar".
            var symbolName = SymbolFinder.GetSymbolAtCaret(_applicationObject.ActiveDocument);
            // With no symbol there is nothing to evaluate.
            if (symbolName == null) return null;
            // Auto-expand rules are applied, and the evaluation is given a 500 ms timeout.
            Expression expr = _applicationObject.Debugger.GetExpression(symbolName, true, 500);
            // The result reads "name = value", for example "count = 3".
            return string.Format("{0} = {1}", symbolName, expr.Value.ToString());
        }

        private string CheckOverlap(Control current)
        {
            var msg = new StringBuilder();
            // Both rectangles use the parent's coordinates, so only siblings in the same container
            // are compared.
            var curRect = new Rectangle(current.Location, current.Size);
            foreach (Control otherCtl in current.Parent.Controls)
            {
                if (otherCtl == current)
                    continue;
                var otherRect = new Rectangle(otherCtl.Location, otherCtl.Size);
                if (curRect.IntersectsWith(otherRect))
                    msg.AppendFormat("{0} overlaps {1}", current.Name, otherCtl.Name);
            }
            return msg.ToString();
        }

        /// <summary>
        /// The signature matches the host's break-mode event delegate. The ref action parameter
        /// lets a handler choose how execution continues.
        /// </summary>
        private void OnEnterBreakMode(dbgEventReason Reason, ref dbgExecutionAction ExecutionAction)
        {
        }

        private void OnEnterDesignMode(dbgEventReason Reason)
        {
        }

        private void OnEnterRunMode(dbgEventReason Reason)
        {
        }

        /// <summary>
        /// A new speech API object is created for each call.
        /// </summary>
        private bool SayIt(string s)
        {
            new fsapi.JawsApiClass().SayString(s, false);
            return true;
        }

        private bool SayIt(string s, params object[] args)
        {
            // The arguments are formatted with string.Format before the text is spoken. Both
            // overloads always return true.
            new fsapi.JawsApiClass().SayString(string.Format(s, args), false);
            return true;
        }
    }

    /// <summary>
    /// Finds the expression text under the caret, taking in dotted member chains and the "-&gt;"
    /// operator, so that it can be evaluated by the debugger.
    /// </summary>
    public static class SymbolFinder
    {
        
        static string GetTextOfLineContainingCaret(TextSelection selection, out int caretOffset)
        {
            EditPoint caretPoint = selection.ActivePoint.CreateEditPoint();
            EditPoint lineStartPoint = caretPoint.CreateEditPoint();
            lineStartPoint.StartOfLine();
            EditPoint lineEndPoint = caretPoint.CreateEditPoint();
            lineEndPoint.EndOfLine();
            string lineText = lineStartPoint.GetText(lineEndPoint);
            // For example, a caret after four characters has LineCharOffset 5, which gives offset
            // 4 into lineText.
            caretOffset = caretPoint.LineCharOffset - 1; // EditPoint offsets start from 1, but we want them to start from 0
            return lineText;
        }

        static int FindStartOfSymbol(string buffer, int caretLineOffset)
        {
            // Scans left from the caret over letters, digits, '_', '.' and "->", and stops at
            // whitespace or any other character.
            int startIndex = caretLineOffset;

            // caret on whitespace or past the end of the line, no symbol
            if (startIndex >= buffer.Length || char.IsWhiteSpace(buffer[startIndex]))
                return -1;

            // For "  foo.bar = 1" with the caret on 'b' (offset 6), the scan passes '.', "foo" and
            // stops at the space, returning 2.
            while (startIndex > 0)
            {
                char charBefore = buffer[startIndex - 1];
                if (char.IsWhiteSpace(charBefore))
                    break;

                bool isStartOfSymbol = !(char.IsLetterOrDigit(charBefore) || charBefore == '_' || charBefore == '.');

                if (isStartOfSymbol)
                {
                    // A '>' preceded by '-' is stepped over as one "->" token: for "p->x" with the
                    // caret on x (offset 3), this step and the decrement below skip both
                    // characters, and the scan returns 0.
                    if (startIndex > 1 && charBefore == '>' && buffer[startIndex - 2] == '-')
                        startIndex--;
                    else if (!(startIndex < buffer.Length && charBefore == '-' && buffer[startIndex] == '>'))
                        break;
                }
                
                startIndex--;
            }

            return startIndex;
        }

        static int FindEndOfSymbol(string buffer, int caretLineOffset)
        {
            // Scans right over letters, digits and '_' only. With the caret on 'f' in "foo.bar",
            // the scan stops at the dot, so the result is "foo", while the caret on 'b' gives the
            // whole "foo.bar".
            int endIndex = caretLineOffset;
            
            // symbols may begin with . or -> (in C++), so check for them
            if (endIndex < buffer.Length - 2 && buffer[endIndex] == '-' && buffer[endIndex + 1] == '>')
                endIndex += 2;
            if (endIndex > 0 && buffer[endIndex] == '>' && buffer[endIndex - 1] == '-')
                endIndex++;
            if (endIndex < buffer.Length && buffer[endIndex] == '.')
                endIndex++;
  
            // The loop runs to the end of the line, so a symbol that ends the line is kept whole.
            while (endIndex < buffer.Length)
            {
                char charAfter = buffer[endIndex];

                if (!(char.IsLetterOrDigit(charAfter) || charAfter == '_'))
                    break;

                endIndex++;
            }

            return endIndex;
        }

        internal static string GetSymbolAtCaret(Document doc)
        {
            if (doc == null) return null;

            TextSelection selection = (TextSelection)doc.Selection;
            if (selection == null) return null;

            // A non-empty selection is returned verbatim and is not parsed.
            if (!selection.IsEmpty)
                return selection.Text;

            int caretLineOffset;
            string lineText = GetTextOfLineContainingCaret(selection, out caretLineOffset);
            if (lineText == null)
                return null;

            int startOfSymbol = FindStartOfSymbol(lineText, caretLineOffset);
            
            // -1 means the caret sits on whitespace or past the end of the line, which gives a null
            // result.
            if (startOfSymbol < 0)
                return null;

            int endOfSymbol = FindEndOfSymbol(lineText, caretLineOffset);

            // Using the earlier trace, start 2 and end 9 give Substring(2, 7), which is "foo.bar".
            return lineText.Substring(startOfSymbol, endOfSymbol - startOfSymbol);
        }
    }   
}
