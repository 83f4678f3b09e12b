using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using CS_Parts_From_Excel__ML057_;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test's body on a UI thread of its own, and reaches the form as a user would.
/// </summary>
internal static class Harness
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void OnUiThread(Action body)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
    }

    public static void PumpUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException();
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// The main window, shown, once its arranged list has been filled.
    /// </summary>
    public static frmMain OpenMainForm()
    {
        frmMain form = new frmMain();
        form.Show();
        PumpUntil(() => Get<ListBox>(form, "lLBArrangedAttributes").Items.Count > 0);
        return form;
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, Members).GetValue(owner);
    }

    public static void Set(object owner, string field, object value)
    {
        owner.GetType().GetField(field, Members).SetValue(owner, value);
    }

    public static object Call(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
    }

    /// <summary>
    /// Answers the next modal dialog with the result, after letting the test fill it in; tells
    /// whether it has been answered.
    /// </summary>
    public static Func<bool> Answer(DialogResult result, Action<Form> fillIn = null)
    {
        bool answered = false;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog == null) return;
            timer.Stop();
            if (fillIn != null) fillIn(dialog);
            dialog.DialogResult = result;
            answered = true;
        };
        timer.Start();
        return () => answered;
    }

    /// <summary>
    /// Catches what the program prints to standard output while the action runs.
    /// </summary>
    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// A path in a fresh folder, with the marker that makes the path box list a workbook's sheets.
    /// </summary>
    public static string WorkbookPath(string extension)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, StringResources.GetString(29842) + extension);
    }

    /// <summary>
    /// Writes an .xlsx workbook, a sheet for each name and rows of text cells; an empty text leaves the cell out.
    /// </summary>
    public static string WriteWorkbook(params (string Name, string[][] Rows)[] sheets)
    {
        string path = WorkbookPath(".xlsx");
        const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        const string relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            Entry(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + relationships + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + relationships + "\"><sheets>"
                + string.Concat(sheets.Select((sheet, i) => $"<sheet name=\"{sheet.Name}\" sheetId=\"{i + 1}\" r:id=\"rId{i + 1}\"/>")) + "</sheets></workbook>");
            Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + string.Concat(sheets.Select((sheet, i) => $"<Relationship Id=\"rId{i + 1}\" Type=\"{relationships}/worksheet\" Target=\"worksheets/sheet{i + 1}.xml\"/>")) + "</Relationships>");
            for (int i = 0; i < sheets.Length; i++)
            {
                Entry(zip, $"xl/worksheets/sheet{i + 1}.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>"
                    + string.Concat(sheets[i].Rows.Select((row, r) => $"<row r=\"{r + 1}\">"
                        + string.Concat(row.Select((text, c) => text == "" ? "" : $"<c r=\"{(char)('A' + c)}{r + 1}\" t=\"inlineStr\"><is><t>{SecurityElement.Escape(text)}</t></is></c>"))
                        + "</row>")) + "</sheetData></worksheet>");
            }
        }
        return path;
    }

    private static void Entry(ZipArchive zip, string name, string xml)
    {
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
        {
            writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }
    }
}
