using System;
using System.Text;
using System.Windows.Forms;

namespace software_ippt
{
	public partial class LicenseType2
	{
		// Feature bit granted by each licence slot
		private static readonly int[] kSlotBits = new int[] { 0x0001, 0x0002 };

		// Group the edit boxes and buttons of the two licence slots
		private void CustomInitialize()
		{
			// Rows of num_set and key_set and entries of btn_set and kSlotBits share the slot
			// index, so their order and length must match.
			num_set = new TextBox[,] {
				{ num1_part1, num1_part2, num1_part3, num1_part4 },
				{ num2_part1, num2_part2, num2_part3, num2_part4 } };
			key_set = new TextBox[,] {
				{ key1_part1, key1_part2, key1_part3, key1_part4 },
				{ key2_part1, key2_part2, key2_part3, key2_part4 } };
			btn_set = new Button[] { btnRegister1, btnRegister2 };
			mFeatureBits = 0;
		}

		// Check the key of a slot: a valid key adds the slot's feature bit, a refused one counts towards the 3-try limit
		private unsafe void EventCommon_ClickRegister(object sender, EventArgs e)
		{
			int set = Array.IndexOf(btn_set, sender);
			if (set < 0) {
				return;
			}

			StringBuilder number = new StringBuilder();
			StringBuilder key = new StringBuilder();
			for (int part = 0; part < 4; ++part) {
				// The parts are joined without separators: "12", "34", "56", "78" give "12345678".
				number.Append(num_set[set, part].Text);
				key.Append(key_set[set, part].Text);
			}
			byte[] numberBytes = Encoding.ASCII.GetBytes(number.ToString() + "\0");
			byte[] keyBytes = Encoding.ASCII.GetBytes(key.ToString() + "\0");
			int valid;
			// The NUL marks each string's end for the native check; fixed keeps the arrays in
			// place during the call.
			fixed (byte* pNumber = numberBytes, pKey = keyBytes) {
				valid = Module.ValidateLicense8100(pNumber, pKey);
			}

			if (0 != valid) {
				AddBit(kSlotBits[set]);
				EnableSet(set, false);
				// Slot 1 unlocks slot 2; the last slot enables nothing.
				if (set + 1 < btn_set.Length) {
					EnableSet(set + 1, true);
				}
				return;
			}

			MessageBox.Show(this, mLangController.GetItem("main_gui", "D14"), mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			for (int part = 0; part < 4; ++part) {
				key_set[set, part].Text = String.Empty;
			}
			key_set[set, 0].Focus();
			ValidateClickCount(&set);
		}

		// Enable or disable the key boxes and the button of a slot
		private void EnableSet(int in_set, bool in_enable)
		{
			for (int part = 0; part < 4; ++part) {
				key_set[in_set, part].Enabled = in_enable;
			}
			btn_set[in_set].Enabled = in_enable;
		}
	}
}
