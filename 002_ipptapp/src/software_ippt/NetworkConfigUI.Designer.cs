using System;

namespace software_ippt
{
	public partial class NetworkConfigUI
	{
		// Error text of a dial paste setting (declaration only so far; the dialog is not built yet)
		private string returnMessage(int in_id)
		{
			throw new NotImplementedException("NetworkConfigUI messages");
		}
	}
}
