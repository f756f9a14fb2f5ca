/*
 * Holds the program's settings and keeps them in step with the text file cfg\WinConf500.cfg under
 * the working directory. The constructor sets defaults, makes sure the ATSFiles folder exists,
 * then reads the file one key=value line at a time. If the file is missing, it tells the user and
 * writes the defaults. If any of six tracked keys was absent or unreadable, it rewrites the file
 * from the values it now holds. SaveParam overwrites the file with the same keys in the same
 * order, so the constructor reads back what it writes.
 */
using System;
using System.Windows.Forms;
using System.IO;
namespace WinConf_S
{
	/// <summary>
	/// Summary description for TOptions.
	/// </summary>
	public class TOptions
	{
		public string startDir;
		private string atsFilesDirectory;
		public string autoStart;
		public string nComm;
        public bool forcedSerial; //Принудительная работа по СОМ порту, без использования USB
		public string commSpeed;
		public string saveFileName;
		public string openFileName;
		public string saveFileNameComment;
		private string cfgFileName;
		public bool forceSetTime;
		/// <summary>
		/// Holds an EN_STA_TYPES value as an int; the file stores it as a single digit, so only
		/// values 0 to 9 survive a save and reload.
		/// </summary>
		public int TypeSTA240;
		public int TypeSTA242;
        public bool CheatForm = false;

		public TOptions()
		{ 
			autoStart="NO";
			nComm="COM1";
            forcedSerial = false;
			commSpeed="19200";
			TypeSTA240=TypeSTA242=(int) EN_STA_TYPES.KSTA60;
			startDir=Directory.GetCurrentDirectory();
			// The default folder path ends in a backslash, whereas a Files= line is used exactly
			// as written.
			atsFilesDirectory=startDir+@"\ATSFiles\";
			forceSetTime=false;
			if(!Directory.Exists(atsFilesDirectory))
			{
				try
				{
					Directory.CreateDirectory(atsFilesDirectory);
				}
				catch(Exception e)
				{
					MessageBox.Show("Не могу создать директорию "+atsFilesDirectory+" : "+e.Message,"",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			cfgFileName=startDir+@"\cfg\WinConf500.cfg";
			if (File.Exists(cfgFileName))
			{
				bool bcomm=false;
				bool bcommSpeed=false;
				bool bautoStart=false;
				bool bworkDir=false;
				bool bItemTypeSTA240=false;
				bool bItemTypeSTA242=false;
				StreamReader sr=new StreamReader(cfgFileName);
            string s;
            while((s=sr.ReadLine())!=null)
            {
               try
               {
                  // Each key test sits in its own try block because Substring throws when the line
                  // is shorter than the prefix, and the empty catch lets the line fall through to
                  // the next test. Here the line must also have at least one character after the
                  // prefix: for example, Comm=COM3 gives COM3.
                  if ((s.Substring(0,8)=="Comm=COM")
                     & (s.Length>8))
                  {
                     nComm="COM"+s.Substring(8,s.Length-8);
                     bcomm=true;
                     continue;
                  }
               }
               catch {}
               try
               {
                  if (s.Substring(0,10)=="CommSpeed=")
                  {
                     // Exactly five characters are taken after the prefix, so CommSpeed=115200
                     // yields 11520, and CommSpeed=9600 throws, leaving the default speed with the
                     // key counted as missing.
                     commSpeed=s.Substring(10,5);
                     bcommSpeed=true;
                     continue;
                  }
               }
               catch {}
               try
               {
                  if (s.Substring(0,13)=="ForcedSerial=")
                  {
                     // True only when the word True starts right after the prefix; this key sets
                     // no found flag, so its absence never causes a rewrite.
                     forcedSerial = (s.IndexOf("True") == 13);
                  }
               }
               catch {}
               try
               {
                  if (s.Substring(0,11)=="TypeSTA240=")
                  {
                     // Only the first character after the prefix is read, as a digit, so
                     // TypeSTA240=5 gives 5 while TypeSTA240=12 gives 1.
                     TypeSTA240=s[11]-'0';
                     bItemTypeSTA240=true;
                     continue;
                  }
               }
               catch {}
               try
               {
                  if (s.Substring(0,11)=="TypeSTA242=")
                  {
                     TypeSTA242=s[11]-'0';
                     bItemTypeSTA242=true;
                     continue;
                  }
               }
               catch {}
               // Only these two exact, case-sensitive lines are accepted; anything else goes on to
               // the Files= and ForceSetTime= tests.
               if ((s=="AUTOSTART=YES")|(s=="AUTOSTART=NO"))
               {
                  if (s=="AUTOSTART=YES") autoStart="YES";
                  else autoStart="NO";
                  bautoStart=true;
               }
               else
               {
                  try
                  {
                     if (s.Substring(0,6)=="Files=")
                     {
                        atsFilesDirectory=s.Substring(6,s.Length-6);
                        bworkDir=true;
                     }
                  }
                  catch{}
                  // Like ForcedSerial, this key is not tracked, so a file that lacks it is not
                  // rewritten on that account.
                  if(s.IndexOf("ForceSetTime=")==0)
                  {
                     forceSetTime=(s.IndexOf("True")=="ForceSetTime=".Length);
                        continue; 
                  }
               }
            }
            sr.Close();
            // A rewrite writes every key, using the values parsed so far and defaults for the
            // rest.
            if (!bcomm|!bcommSpeed|!bautoStart|!bworkDir|
               !bItemTypeSTA240|!bItemTypeSTA242)
            {
               try
               {
                  if (!Directory.Exists(startDir+"//cfg"))
                     Directory.CreateDirectory(startDir+"//cfg");
                  StreamWriter sw=new StreamWriter(cfgFileName);
                  sw.WriteLine("Comm="+nComm);
                  sw.WriteLine("CommSpeed="+commSpeed);
                  sw.WriteLine("ForcedSerial="+forcedSerial.ToString());
                  sw.WriteLine("AUTOSTART="+autoStart);
                  sw.WriteLine("Files="+ATSFilesDirectory);
                  sw.WriteLine("ForceSetTime="+forceSetTime.ToString());
                  sw.WriteLine("TypeSTA240="+TypeSTA240);
                  sw.WriteLine("TypeSTA242="+TypeSTA242);
                  sw.Close();
               }
               catch
               {
                  MessageBox.Show("В файле конфигурации были ошибки. Перезаписать его корректно не удалось.",
                     "",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
               }
            }
         }
         else
         {
            try
            {
               MessageBox.Show("Нет файла конфигурации. Возможно,"+
                  " это первый запуск программы. По умолчанию,"+
                  " для связи с АТС установлен 1-й СОМ-порт.","Уведомление",MessageBoxButtons.OK);
               if (!Directory.Exists(startDir+"//cfg"))
                  Directory.CreateDirectory(startDir+"//cfg");
               StreamWriter sw=new StreamWriter(cfgFileName);
               sw.WriteLine("Comm=COM1");
               sw.WriteLine("CommSpeed=19200");
                  sw.WriteLine("ForcedSerial="+forcedSerial.ToString());
               sw.WriteLine("AUTOSTART=NO");
               sw.WriteLine("Files="+ATSFilesDirectory);
               sw.WriteLine("ForceSetTime="+forceSetTime.ToString());
               sw.WriteLine("TypeSTA240="+TypeSTA240);
               sw.WriteLine("TypeSTA242="+TypeSTA242);
               sw.Close();
            }
            catch(Exception e)
            {
               MessageBox.Show(e.Message);
            }
         }
      }
      public string ATSFilesDirectory
      {
         get
         {
            return atsFilesDirectory;
         }
         set
         {
            if (value==null)
            {
               atsFilesDirectory=startDir+@"\cfg\WinConf500.cfg";
               MessageBox.Show("Задана неопределенная директория для хранения файлов конфигурации АТС. Установлен путь по умолчанию.",
                  "",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }
            else atsFilesDirectory=value;
         }
      }
		/// <summary>
		/// Overwrites the whole file (append is false) rather than updating single keys; failures
		/// are only reported in a message box.
		/// </summary>
		public void SaveParam()
		{
			try
			{
				StreamWriter sw=new StreamWriter(startDir+@"\cfg\WinConf500.cfg",false);
				sw.WriteLine("Comm="+nComm);
				sw.WriteLine("CommSpeed="+commSpeed);
            sw.WriteLine("ForcedSerial="+forcedSerial.ToString());
            sw.WriteLine("AUTOSTART="+autoStart);
				sw.WriteLine("Files="+atsFilesDirectory);
				sw.WriteLine("ForceSetTime="+forceSetTime.ToString());
				sw.WriteLine("TypeSTA240="+TypeSTA240);
				sw.WriteLine("TypeSTA242="+TypeSTA242);
				sw.Close();			
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
	}
}
