/*
 * Shared enums and delegate types for the program: port kinds, day or night mode, where an image
 * comes from, station type codes, balloon tip options and the categories of name files.
 */
namespace WinConf_S
{
	/// <summary>
	/// Summary description for Types.
	/// </summary>
   public enum PortType
   {
      AnalogAL=0,
      SL=1,
      Dmf=2,
      GGS=3,
      STA=4
   }

   public delegate void SimpleDelegate();
   public delegate void StringDelegate(string str);

   public enum DayNightTime 
   {
      day,night 
   }
   public enum TypeImage
   {
      ats,
      file,
      newImage
   }
   /// <summary>
   /// TOptions keeps these values as ints and saves each as one digit, so the numbers, not just the
   /// names, must stay fixed.
   /// </summary>
   public enum EN_STA_TYPES
   {
      STA24=0,
      STA36RU=1,
      KSTA=2,
      STA20=3,
      STA25=4,
      KSTA60=5,
      STA30=6 

   }
   public enum BalloonIcon
   {
      Information = 0, Exclamation = 1 
   }
   public enum BalloonOrientation
   {
      Right = 0, Left = 1 
   }
   public enum FilesOfNames
   {
         GGS,
         Df,
         Group,
         AL,
         SL,
         GroupExtNum,
         GlobalExtNum,
         DirectionsTable
   }	
}
