/*
 * Redraws the main window from atsList.currentATSData: a tree of lines, groups and group address
 * books, a detail list for the selected section, and the status text. Tree leaves get a Name
 * giving their kind and an int Tag holding their index, and list rows carry their tree node in
 * Tag. MainForm relies on both of these to open the matching editors.
 */
using System;
using System.Windows.Forms;

namespace WinConf_S
{
	/// <summary>
	/// Отображение текущего образа АТС в главном окне.
	/// </summary>
	public class TUserInterface
	{
		private MainForm mainForm;

		public TUserInterface(MainForm mainForm_)
		{
			mainForm = mainForm_;
		}

		/// <summary>
		/// Перестроение дерева текущего образа АТС
		/// </summary>
		public void RefreshImageListOnMainForm()
		{
			TATSData data = mainForm.atsList.currentATSData;
			TreeView tree = mainForm.imageTreeView;
			bool present = (data != null);
			// Menu items that need an image are enabled only while one is loaded.
			mainForm.saveFileMenuItem.Enabled = present;
			mainForm.writeATSMenuItem.Enabled = present;
			mainForm.clearSetsMenuItem.Enabled = present;
			mainForm.setsMenuItem.Enabled = present;

			tree.BeginUpdate();
			tree.Nodes.Clear();
			mainForm.imageListView.Clear();
			if (!present)
			{
				tree.Nodes.Add("Образ АТС не загружен");
				tree.EndUpdate();
				return;
			}
			TreeNode root = tree.Nodes.Add(data.comment + (data.typeImage == TypeImage.ats ? " (АТС)" : " (файл)"));
			if (data.al.userStructArr != null)
			{
				TreeNode alNode = root.Nodes.Add("Абонентские линии");
				foreach (TATSData.TPort port in data.atsConfig.allALList)
					AddNode(alNode, "AL", port.appNum - 200, "АЛ " + port.appNum.ToString(),
						data.fileOfNames.GetName(FilesOfNames.AL, port.appNum - 200));
			}
			if (data.group.userGroupStructArr != null)
			{
				TreeNode groupNode = root.Nodes.Add("Группы");
				// Groups and address books always list ten entries, indices 0..9 shown as 10..19.
				for (int i = 0; i < 10; i++)
					AddNode(groupNode, "Group", i, "Группа " + (i + 10).ToString(),
						data.fileOfNames.GetName(FilesOfNames.Group, i));
			}
			if (data.groupExtNum.userExtNumArr != null)
			{
				TreeNode extNumNode = root.Nodes.Add("Групповые записные книжки");
				for (int i = 0; i < 10; i++)
					AddNode(extNumNode, "GroupExtNum", i, "Записная книжка группы " + (i + 10).ToString(), "");
			}
			root.ExpandAll();
			tree.EndUpdate();
		}

		private void AddNode(TreeNode parent, string kind, int num, string text, string name)
		{
			// The kind becomes the node's Name, and a non-empty name is appended in parentheses,
			// as in "АЛ 203 (name)"; a null or empty name leaves the text plain.
			TreeNode node = parent.Nodes.Add(kind, (name == null || name == "") ? text : text + " (" + name + ")");
			node.Tag = num;
		}

		/// <summary>
		/// Список узлов раздела выбранного узла: АЛ (номер, программный номер, тип, имя) или группы (номер, имя)
		/// </summary>
		public void RefreshListView(TreeNode node)
		{
			ListView list = mainForm.imageListView;
			TATSData data = mainForm.atsList.currentATSData;
			// A leaf selects its parent section and a section header is used as it is. The root
			// shows nothing because its first child has no int Tag, and address books are
			// excluded, which leaves the list empty.
			TreeNode section = (node.Tag is int) ? node.Parent : node;
			list.BeginUpdate();
			list.Clear();
			if (data != null && section != null && section.Nodes.Count > 0 && section.Nodes[0].Tag is int && section.Nodes[0].Name != "GroupExtNum")
			{
				bool al = (section.Nodes[0].Name == "AL");
				list.Columns.Add(al ? "АЛ" : "Группа", 80);
				if (al)
				{
					list.Columns.Add("Программный номер", 120);
					list.Columns.Add("Тип", 60);
				}
				list.Columns.Add("Имя", 150);
				foreach (TreeNode n in section.Nodes)
				{
					int num = (int)n.Tag;
					ListViewItem item;
					if (al)
						item = new ListViewItem(new string[] { (num + 200).ToString(), data.atsConfig.GetPrgNumByAppNum(num + 200),
							num + 200 >= 240 ? "СТА" : "АЛ", data.fileOfNames.GetName(FilesOfNames.AL, num) });
					else
						item = new ListViewItem(new string[] { (num + 10).ToString(), data.fileOfNames.GetName(FilesOfNames.Group, num) });
					item.Tag = n;
					// The row of the clicked leaf is pre-selected, while clicking a section header
					// leaves no row selected.
					item.Selected = (n == node);
					list.Items.Add(item);
				}
			}
			list.EndUpdate();
		}

		/// <summary>
		/// Отображение статуса АТС, время АТС идет по таймеру образа
		/// </summary>
		public void RefreshStatusInfo()
		{
			TATSData data = mainForm.atsList.currentATSData;
			if (data == null || data.status == null)
			{
				mainForm.statusLabel.Text = "Образ АТС не загружен.";
				return;
			}
			TATSData.TStatus st = data.status;
			string text = "Станция: " + st.stName + "\n" +
				"Версия ПО: " + st.prgVer + "\n" +
				"Заводской номер: " + st.plantNumber.ToString() + "\n" +
				"Количество АЛ: " + st.alQuantity.ToString() + ", СЛ: " + st.slQuantity.ToString() + "\n";
			// The date, time and billing-buffer lines appear only for an image read from the
			// exchange; a file image shows just the fixed fields.
			if (data.typeImage == TypeImage.ats)
			{
				date1 dd = new date1();
				time1 tt = new time1();
				TTimeFunc.UnixToDos(data.timerCount, data.timerCount, dd, tt);
				text += "Дата и время АТС: " + dd.da_day.ToString("d2") + "." + dd.da_mon.ToString("d2") + "." +
					dd.da_year.ToString() + " " + tt.ti_hour.ToString("d2") + ":" + tt.ti_min.ToString("d2") + ":" +
					tt.ti_sec.ToString("d2") + "\n" +
					"Буфер тарификации: " + st.inBufferRec.ToString() + " из " + st.maxBufferRec.ToString() + "\n";
			}
			mainForm.statusLabel.Text = text;
		}
	}
}
