/*
 * Replaces text that starts with "@" with strings from Strings.ResourceManager when the form
 * loads, covering the form caption, every nested control, context menu and tool strip item.
 * LocalizeControls walks controls recursively and hands menus to LocalizeToolStripItems, which
 * recurses into drop-down items; both go through GetString. Working shows a wait cursor and
 * disables the form while busy.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TELREVIO.Core;

namespace TELREVIO.Manager.Controls
{
	public class LocalizableForm : Form
	{
		#region Protected methods

		protected override void OnLoad(EventArgs e)
		{
			this.Text = GetString(this.Text);
			// The text is translated before base.OnLoad raises Load, so Load handlers already see
			// the localized text.
			LocalizeControls(this.Controls);
			base.OnLoad(e);
		}

		protected void Working(bool working)
		{
			Cursor = working ? Cursors.WaitCursor : Cursors.Default;
			Enabled = !working;
		}

		#endregion

		#region Private methods

		protected static void LocalizeControls(IEnumerable controls)
		{
			foreach (Control control in controls)
			{
				control.Text = GetString(control.Text);

				// Are there any context menus?
				if (control.ContextMenuStrip != null)
				{
					LocalizeToolStripItems(control.ContextMenuStrip.Items);
				}

				// A ToolStrip's entries are items rather than child controls, so they go down the
				// item path instead of Controls.
				if (control is ToolStrip)
				{
					ToolStrip toolStrip = (ToolStrip) control;
					LocalizeToolStripItems(toolStrip.Items);
				}
				else
				{
					LocalizeControls(control.Controls);
				}
			}
		}

		private static void LocalizeToolStripItems(ToolStripItemCollection items)
		{
			if(items!=null)
			{
				foreach (ToolStripItem item in items)
				{
					item.Text = GetString(item.Text);

					if (item is ToolStripDropDownItem)
					{
						ToolStripDropDownItem menu = (ToolStripDropDownItem)item;
						LocalizeToolStripItems(menu.DropDownItems);
					}
				}
			}
		}

		private static string GetString(string key)
		{
			if (!key.StartsWith("@"))
			{
				return key;
			}

			key = key.Substring(1);
			string suffix1 = string.Empty;
			string suffix2 = string.Empty;

			// Only one trailing marker is handled: ":" is kept, "." becomes " ...", and "&" is cut
			// from the key and then stripped from the result. For example, "@open." looks up
			// "open" and returns its text plus " ...".
			if (key.EndsWith(":"))
			{
				key = key.Substring(0, key.LastIndexOf(":"));
				suffix1 = ":";
			}
			else if (key.EndsWith("."))
			{
				key = key.Substring(0, key.LastIndexOf("."));
				suffix1 = " ...";
			}
			else if (key.EndsWith("&"))
			{
				key = key.Substring(0, key.LastIndexOf("&"));
				suffix2 = "&";
			}

			string result;

			try
			{
				result = Strings.ResourceManager.GetString(key);

				if (string.IsNullOrEmpty(result))
				{
					result = "???" + key + "???";
				}
			}
			catch
			{
				result = "!!!" + key + "!!!";
			}

			if (!string.IsNullOrEmpty(suffix1))
			{
				result += suffix1;
			}

			if (!string.IsNullOrEmpty(suffix2))
			{
				result = result.Replace(suffix2, string.Empty);
			}

			return result;
		}

		#endregion
	}
}
