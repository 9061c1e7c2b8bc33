using System;
using System.Runtime.InteropServices;

namespace Internet
{
	public class Connection
	{
		/// <summary>
		/// True if Internet is connected, else false
		/// </summary>
		/// <returns>Boolean value</returns>
		[DllImport("wininet.dll")]
		private extern static bool InternetGetConnectedState(out int Description,int ReservedValue);
		/// <summary>
		/// Returns false if the call throws, for example when wininet.dll cannot be loaded. The
		/// connection description flags are ignored.
		/// </summary>
		public bool State()
		{
			try{
				int Desc;
				return(InternetGetConnectedState(out Desc,0));
			}catch{
				return(false);
			}
		}

	}
}
