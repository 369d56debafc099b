/*
 * Checks whether the program is registered by comparing a key stored in a binary file in the
 * startup folder with a value computed from the saved user name, and asks for a name and key when
 * the check fails. FirstCheck reads 16 bytes at offset 44 of a 169-byte file, undoes a byte shift
 * and compares them with GetView of the name. A match calls Register; a wrong length, mismatch or
 * read error opens ShowA. ShowA accepts input only when GetView(name) equals the key, then saves
 * the name and has GenerateStuff rewrite the file with the shifted key.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PreviewFile;
using CommonLibrary;

namespace Browser
{
	public class Preview
	{
		/// <summary>
		/// Required file size; FirstCheck treats any other length as unregistered.
		/// </summary>
		private int f_len = 169;
		/// <summary>
		/// Offset of the key bytes, shared by reader and writer.
		/// </summary>
		private int k_bt = 44;
		private int k_len = 16;

		ASCIIEncoding txt_c = new System.Text.ASCIIEncoding();

		string b_name = (Application.StartupPath + "\\bic");

		/// <summary>
		/// A single dialog instance, reused by every CheckA call.
		/// </summary>
		FormPreview frm = new FormPreview();

		public Preview()
		{
		}

		public void FirstCheck()
		{
			//Check if session file exists
			if (!File.Exists(b_name))
				ShowA(false);
			else
			{
			//if yes
				//check length and required position
				FileStream fs = new FileStream(b_name, FileMode.Open, FileAccess.ReadWrite);
				BinaryReader br = new BinaryReader(fs);
				string s = Settings.Doc.UserName;

				if (fs.Length == @f_len)
				{
					byte[] p = new byte[@f_len];
					
					try
					{
						p = br.ReadBytes(@f_len);
						fs.Position = this.@k_bt;
						byte[] c = new byte[@k_len];
						c = br.ReadBytes(@k_len);
						// Each pass handles two bytes, reversing GenerateStuff: the even index
						// loses 120 and the odd index loses 64, so a stored 185 at index 0 becomes
						// 65.
						for (int i = 0; i < @k_len; i++)
						{
							c[i] = (byte) (c[i] - 120);
							i++;
							c[i] = (byte) (c[i] - 64);
						}

						string ck = (txt_c.GetString(c));
		
						string cp = GetView(s);
		
						if (ck == cp)
							Register();
						else
						{//if invalid
							if (fs != null)
								fs.Close();

							ShowA(false);
						}
					}
					catch
					{//if error
						ShowA(false);
					}
					finally
					{
						if (fs != null)
							fs.Close();
					}
				}
				else
				{
					if (fs != null)
						fs.Close();

					ShowA(false);
				}
			}
		}

		public string GetView(string @name)
		{
			string v = "";

			MainClass mc = new MainClass();
			v = mc.GetPreview(@name);

			return v;
		}

		public void GenerateStuff(bool @rstd, string @kw)
		{
			byte[] b = new byte[@f_len];
			Random rnd = new Random();
			rnd.NextBytes(b);

			FileStream fs = new FileStream(b_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);

			try
			{
				if (fs != null)
				{
					BinaryWriter bw = new BinaryWriter(fs);

					if (@rstd) //if registered write to file
					{
						byte[] s = new byte[@k_len];

						s = txt_c.GetBytes(  @kw);
						// Mirrors FirstCheck: the even index gains 120 and the odd index gains 64,
						// so 65 at index 0 is stored as 185.
						for (int i = 0; i < @k_len; i++)
						{
							s[i] = (byte) (s[i] + 120);
							i++;
							s[i] = (byte) (s[i] + 64);
						}		
						s.CopyTo(b, @k_bt);
					}

					// Unless registered, only random bytes are written, so a later FirstCheck
					// finds no match.
					fs.Write(b, 0, b.Length);
				} 
			}
			catch
			{
				ShowA(false);
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// Displays the registration dialog.
		/// Or when it was unsuccessfull the first time, calls itself again.
		/// Or when it was added correctly, displays a message.
		/// </summary>
		public void ShowA(bool @from_menu)
		{
			string n = "";
			string k = "";

			DialogResult dr = CheckA(out @n, out @k, @from_menu);

			if (dr == DialogResult.OK)
				if (GetView(n) == k)
				{
					Settings.Doc.UserName = n;
					Settings.SaveSettings();

					GenerateStuff(true, k);
					Register();
					ShowMessage.SimpleInfo(LocalManager.GetString("Register"));
				}
				else
				{
					DialogResult dr1 = ShowMessage.Question(LocalManager.GetString("wrong_key"),
										MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
		
					//if yes
					if (dr1 == DialogResult.Yes)
						ShowA(@from_menu);
				}
			else if (dr == DialogResult.No)
				Settings.do_shoi = true;
		}

		private DialogResult CheckA(out string @nm, out string @k, bool @from_menu)
		{
			frm.exit = !from_menu;
			DialogResult dr = frm.ShowDialog();

			// Both fields are read whatever the dialog result.
			nm = frm.txt_nm.Text;
			k = frm.txt_k.Text;

			return dr;
		}

		private void Register()
		{
			Settings.do_shoi = false;
		}
	}
}
