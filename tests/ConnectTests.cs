using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Extensibility;
using VisualStudioJawsAddin;
using VisualStudioStandIn;
using Xunit;

public class ConnectTests
{
    /// <summary>
    /// Column 1 of the second line is a space. The first line is 10 characters long, so column 11
    /// is just past its end.
    /// </summary>
    private static readonly string[] Source =
    {
        "int count;",
        "  total.sum = p->next->value",
        "      + count;",
    };

    private readonly Dte _dte = new Dte();
    private readonly Connect _addIn = new Connect();

    public ConnectTests()
    {
        Array custom = new object[0];
        _addIn.OnConnection(_dte, ext_ConnectMode.ext_cm_Startup, new AddInObject(), ref custom);
    }

    /// <summary>
    /// Builds Form1 with panel1 holding two buttons that overlap (x 20 to 95 against 60 to 135, y
    /// 20 to 43 against 30 to 53) and label1 outside the panel. Added in this order, they follow
    /// the form as components 2 to 5.
    /// </summary>
    private void OpenForm()
    {
        _dte.OpenForm("Form1", 300, 200);
        _dte.AddControl(typeof(Panel), "panel1", new Rectangle(10, 10, 200, 100));
        _dte.AddControl(typeof(Button), "button1", new Rectangle(20, 20, 75, 23), "panel1");
        _dte.AddControl(typeof(Button), "button2", new Rectangle(60, 30, 75, 23), "panel1");
        _dte.AddControl(typeof(Label), "label1", new Rectangle(10, 150, 100, 20));
    }

    [Fact]
    public void GetVariableValueBeforeConnectionIsNull()
    {
        Assert.Null(new Connect().GetVariableValue());
    }

    [Fact]
    public void OnConnectionSubscribesTheDebuggerHandlers()
    {
        // Handlers reports null for an event nobody subscribed to, so this checks that all three
        // debugger events carry a handler named after the event.
        Assert.Equal(new[] { "OnEnterRunMode", "OnEnterDesignMode", "OnEnterBreakMode" },
                     _dte.DebuggerEvents.Handlers.Select(h => h?.Method.Name));
    }

    [Fact]
    public void CurrentLineNumAndNumLinesReadTheTextWindow()
    {
        _dte.OpenText("a.cpp", Source, 2, 4);
        Assert.Equal(2, _addIn.CurrentLineNum());
        Assert.Equal(3, _addIn.NumLines());
    }

    [Theory]
    [InlineData(1, 6, "count")]                  // a symbol that ends at a ';'
    [InlineData(2, 11, "total.sum")]             // a dotted member chain
    [InlineData(2, 25, "p->next->value")]        // a "->" chain that ends the line
    public void GetVariableValueEvaluatesTheSymbolUnderTheCaret(int line, int column, string symbol)
    {
        _dte.PausedDebugger.Values[symbol] = "42";
        _dte.OpenText("a.cpp", Source, line, column);
        Assert.Equal(symbol + " = 42", _addIn.GetVariableValue());
    }

    [Fact]
    public void GetVariableValueTakesASelectionAsItStands()
    {
        _dte.PausedDebugger.Values["sum = p"] = "1";
        _dte.OpenText("a.cpp", Source, 2, 1).Select(2, 9, 2, 16);
        Assert.Equal("sum = p = 1", _addIn.GetVariableValue());
    }

    [Theory]
    [InlineData(2, 1)]                           // whitespace
    [InlineData(1, 11)]                          // past the end of the line
    public void GetVariableValueWithNoSymbolIsNull(int line, int column)
    {
        _dte.OpenText("a.cpp", Source, line, column);
        Assert.Null(_addIn.GetVariableValue());
    }

    [Fact]
    public void GetVariableValueOnTheArrowThatEndsALine()
    {
        _dte.PausedDebugger.Values["p->"] = "1";
        // Column 3 is on the '>' of an arrow with nothing after it.
        _dte.OpenText("a.cpp", new[] { "p->" }, 1, 3);
        Assert.Equal("p-> = 1", _addIn.GetVariableValue());
    }

    [Fact]
    public void GetComponentListNamesEveryComponent()
    {
        OpenForm();
        Assert.Equal("Form1 is of type System.Windows.Forms.Form|panel1 is of type System.Windows.Forms.Panel|" +
                     "button1 is of type System.Windows.Forms.Button|button2 is of type System.Windows.Forms.Button|" +
                     "label1 is of type System.Windows.Forms.Label", _addIn.GetComponentList());
    }

    [Fact]
    public void MoveToComponentSelectsWhatGetLocationDescribes()
    {
        OpenForm();
        // Indexes count from 1 in GetComponentList's order, so 3 is button1 and 5 is label1.
        Assert.True(_addIn.MoveToComponent(3));
        Assert.Equal("button1 20 20 is contained in panel1 which is a Panelbutton1 overlaps button2", _addIn.GetLocation());
        Assert.True(_addIn.MoveToComponent(5));
        Assert.Equal("label1 10 150", _addIn.GetLocation());
        Assert.True(_addIn.MoveToComponent(1));
        Assert.Equal("Form1 is a form with size: 300 200", _addIn.GetLocation());
    }

    [Fact]
    public void TextQueriesGiveZeroInADesignerWindow()
    {
        OpenForm();
        // OpenForm leaves the designer window active, and its ActiveDocument is null.
        Assert.Equal(0, _addIn.CurrentLineNum());
        Assert.Equal(0, _addIn.NumLines());
    }

    [Fact]
    public void DesignerQueriesGiveNothingInATextWindow()
    {
        _dte.OpenText("a.cpp", Source, 1, 1);
        Assert.Equal("", _addIn.GetLocation());
        Assert.Equal("", _addIn.GetComponentList());
        Assert.False(_addIn.MoveToComponent(1));
    }

    [Fact]
    public void CloseNonactiveWindowsLeavesOnlyTheActiveOne()
    {
        _dte.OpenText("a.cpp", Source, 1, 1);
        OpenForm();
        _dte.OpenText("b.cpp", Source, 1, 1);
        _addIn.CloseNonactiveWindows();
        // b.cpp was opened last, so it is the active window.
        Assert.Equal(new[] { "b.cpp" }, _dte.Windows.Cast<EnvDTE.Window>().Select(w => w.Caption));
    }
}
