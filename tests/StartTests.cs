using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager;
using Xunit;

namespace TELREVIO.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithItsTextsFromTheStringTable()
		{
			using(MainForm form = new MainForm(null))
			{
				form.Show();
				Application.DoEvents();
				MenuStrip menu = (MenuStrip)typeof(MainForm).GetField("edMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Equal(Strings.menuFile, menu.Items[0].Text);
				AssertLocalized(menu.Items);
				form.Close();
			}
		}

		static void AssertLocalized(ToolStripItemCollection items)
		{
			foreach(ToolStripItem item in items)
			{
				Assert.DoesNotContain("@", item.Text);
				Assert.DoesNotContain("???", item.Text);
				if(item is ToolStripMenuItem) AssertLocalized(((ToolStripMenuItem)item).DropDownItems);
			}
		}
	}
}
