namespace software_ippt
{
	public partial class LicenseType1
	{
// Feature bit granted by each licence slot
		static readonly int[] kSlotBits = new int[] { 0x0001, 0x0002, 0x0004, 0x0008 };

// Group the edit boxes and buttons of the four licence slots
		void CustomInitialize()
		{
			// Row i of num_set and key_set and entry i of btn_set and kSlotBits all belong to slot
			// i, so the four must keep the same order and length.
			num_set = new System.Windows.Forms.TextBox[,] {
				{ num1_part1, num1_part2, num1_part3, num1_part4 },
				{ num2_part1, num2_part2, num2_part3, num2_part4 },
				{ num3_part1, num3_part2, num3_part3, num3_part4 },
				{ num4_part1, num4_part2, num4_part3, num4_part4 } };
			key_set = new System.Windows.Forms.TextBox[,] {
				{ key1_part1, key1_part2, key1_part3, key1_part4 },
				{ key2_part1, key2_part2, key2_part3, key2_part4 },
				{ key3_part1, key3_part2, key3_part3, key3_part4 },
				{ key4_part1, key4_part2, key4_part3, key4_part4 } };
			btn_set = new System.Windows.Forms.Button[] { btnRegister1, btnRegister2, btnRegister3, btnRegister4 };
			mFeatureBits = 0;
		}

// Check the key of a slot: a valid key adds the slot's feature bit, a refused one counts towards the 3-try limit
		unsafe void EventCommon_ClickRegister(object sender, System.EventArgs e)
		{
			// Only the slot buttons are handled; any other sender is ignored.
			int set = System.Array.IndexOf(btn_set, sender);
			if (set < 0)
			{
				return;
			}

			System.Text.StringBuilder number = new System.Text.StringBuilder();
			System.Text.StringBuilder key = new System.Text.StringBuilder();
			for (int part = 0; part < 4; part++)
			{
				number.Append(num_set[set, part].Text);
				key.Append(key_set[set, part].Text);
			}
			// The trailing NUL lets the native check read each string up to its end; non-ASCII
			// characters become '?'.
			byte[] numberBytes = System.Text.Encoding.ASCII.GetBytes(number.ToString() + "\0");
			byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key.ToString() + "\0");
			int valid;
			fixed (byte* pNumber = numberBytes, pKey = keyBytes)
			{
				valid = Module.ValidateLicense(pNumber, pKey);
			}

			if (0 != valid)
			{
				AddBit(kSlotBits[set]);
				EnableSet(set, false);
				// Slots unlock in order; the last slot has no next one to enable.
				if (set + 1 < btn_set.Length)
				{
					EnableSet(set + 1, true);
				}
				return;
			}

			System.Windows.Forms.MessageBox.Show(this, mLangController.GetItem("main_gui", "D14"), mLangController.GetItem("main_gui", "J3"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			for (int part = 0; part < 4; part++)
			{
				// Only the key boxes are cleared; the number stays for the next try.
				key_set[set, part].Text = "";
			}
			key_set[set, 0].Focus();
			ValidateClickCount(&set);
		}

// Enable or disable the key boxes and the button of a slot
		void EnableSet(int in_set, bool in_enable)
		{
			for (int part = 0; part < 4; part++)
			{
				key_set[in_set, part].Enabled = in_enable;
			}
			btn_set[in_set].Enabled = in_enable;
		}
	}

// Licence mapping state and feature mapping (field types of the dialog, without members)
	class c
	{
	}

	class d
	{
	}
}
