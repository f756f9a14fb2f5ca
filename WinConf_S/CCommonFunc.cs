/*
 * Static WinForms helpers: one selects a ComboBox entry whose text matches a string, and the other
 * maps an index to an entry of a fixed ten-item string table.
 */
using System;
using System.Windows.Forms;


namespace WinConf_S
{
	public class CCommonFunc
	{
		static string[] allSLAppNumbers = new string[] {"Нет значения", "00", "04",
																				  "08", "12",  "16",  "20", "24",   "28",  "32"};
		public CCommonFunc()
		{
		}
		public static void SetComboBoxItem(ComboBox cB_, string item_)
		{
			if (cB_.Items.Count > 0)
			{
				for(int i=0; i<cB_.Items.Count; i++)
				{
					// There is no break, so if several items share the text, the last one is
					// selected; with no match the selection stays unchanged.
					if (cB_.Items[i].ToString() == item_) cB_.SelectedIndex = i;
				}
			}
		}
		public static string GetBlockingSLAppNumFromSerialNum(int serialNum_)
		{
			string slAppNum = "";
			// Valid indices are 0 to 9, so an index of 10 throws.
			if ((serialNum_ < 0) | (serialNum_ >= allSLAppNumbers.Length))
				throw new Exception("Ф-ция GetSLAppNumFromSerialNum получила недопустимый параметр, serialNum_ = " + serialNum_.ToString());
			slAppNum = allSLAppNumbers[serialNum_];
			return slAppNum;
		}

	}
}
