using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 職ルート提案くん;

/* The forms share 共通 and the working directory (default.txt), so the tests run one at a time. */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Opens Form1 as the program does, and reaches its private controls and handlers. */
static class Window
{
	/* Without lines there is no default.txt: a first start. */
	public static Form1 Open(string defaultTxt = null)
	{
		// The updater that Form1_Load starts finds nothing at this local address and ends.
		Environment.SetEnvironmentVariable("AUTOUPDATE_SERVER", "http://127.0.0.1:9/tool/");
		if (defaultTxt == null)
			File.Delete("default.txt");
		else
			File.WriteAllText("default.txt", defaultTxt);
		共通.job_list.Clear();
		共通.job_route.Clear();
		共通.mikakutei_list.Clear();
		Form1 form = new Form1();
		form.Show();
		return form;
	}

	public static T Get<T>(Form form, string name)
	{
		return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	/* The rows of a list box or a combo box. */
	public static string[] Rows(Form form, string name)
	{
		object box = Get<object>(form, name);
		IList items = box is ListBox list ? (IList)list.Items : ((ComboBox)box).Items;
		return items.Cast<object>().Select(item => item.ToString()).ToArray();
	}

	/* The rows without the tier headers. */
	public static string[] Jobs(Form form, string name)
	{
		return Rows(form, name).Where(row => !row.Contains("--")).ToArray();
	}

	public static string Log(Form form)
	{
		return Get<TextBox>(form, "textBox1").Text;
	}

	public static void Pick(Form form, string combo, string row)
	{
		ComboBox box = Get<ComboBox>(form, combo);
		box.SelectedIndex = box.Items.IndexOf(row);
	}

	public static void Select(Form form, string list, string row)
	{
		ListBox box = Get<ListBox>(form, list);
		box.SelectedIndex = box.Items.IndexOf(row);
	}

	public static void Click(Form form, string button)
	{
		Get<Button>(form, button).PerformClick();
	}

	public static void DoubleClickRoute(Form1 form, string row)
	{
		Select(form, "listBox2", row);
		typeof(Form1).GetMethod("listBox2_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
	}

	/* Runs answer on the next modal dialog whose class is named typeName, once it waits for the user. */
	public static void OnDialog(string typeName, Action<Form> answer)
	{
		EventHandler idle = null;
		idle = (sender, e) =>
		{
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == typeName);
			if (dialog == null)
				return;
			Application.Idle -= idle;
			answer(dialog);
		};
		Application.Idle += idle;
	}

	/* Mono's open or save file dialog, answered with the file name already set on it. */
	public static void OnFileDialog()
	{
		OnDialog("DialogForm", dialog => dialog.Controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick());
	}
}
