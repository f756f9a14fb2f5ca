/*
 * Keeps a display name for each numbered item of eight kinds, one text file per kind in a names
 * folder under the start directory. The constructor reads every file that exists into its own
 * in-memory list. SetName changes the list for a kind and then rewrites that kind's whole file.
 * GetName only searches memory. Each line holds a two-digit id followed at once by the name, and
 * file access uses relative names, so the code switches the current directory to the names folder
 * and restores it afterwards.
 */
using System;
using WinConf_S;
using Types;
using System.Windows.Forms;

namespace WinConf_S
    {

    public class TFileOfNames
    {
        /// <summary>
        /// These are bare file names with no folder, so they open against whatever the current
        /// directory is at the time, which the code sets to the names folder first.
        /// </summary>
        private struct TFilesNames  // Структура файлов названий
        {

            static public String ggs = "ggs.nms";
            static public String df = "df.nms";
            static public String group = "group.nms";
            static public String directionsTable = "directionsTable.nms";
            static public String globalExtNum = "globalextnum.nms";
            static public String groupextnum = "groupextnum.nms";
            static public String al = "al.nms";
            static public String sl = "sl.nms";
        }
        

        /// <summary>
        /// The start directory from the options plus the names subfolder, ending in a separator;
        /// WriteListToFile switches the current directory here before writing.
        /// </summary>
        private string fullPathToNames;

        private const string NAMES_DIR_NAME = "\\names\\";
        
        /// <summary>
        /// Only startDir is read from the options here, once, in the constructor.
        /// </summary>
        private TOptions options;
        
        /// <summary>
        /// One list per kind, filled in the constructor and changed only by SetName. Each entry is
        /// a two-digit id followed by the name, for example "07Main".
        /// </summary>
        private TStringList ggsList;
        private TStringList dfList;
        private TStringList groupList;
        private TStringList directionsTableList;
        private TStringList globalExtNumList;
        private TStringList groupExtNumList;
        private TStringList alList;
        private TStringList slList;

        /// <summary>
        /// Loads each names file that exists; a missing file leaves its list empty. If the names
        /// folder is missing it is created, and all lists start empty.
        /// </summary>
        public TFileOfNames(TOptions options_)
        {

            // The finally block restores this directory on every exit, including the early return
            // after a failed folder creation, so other code never sees the changed current
            // directory.
            String startCurDir = System.IO.Directory.GetCurrentDirectory();     // Запоминаем начальную текущую директорию
            try
            {
                ggsList = new TStringList();
                dfList = new TStringList();
                groupList = new TStringList();
                directionsTableList = new TStringList();
                globalExtNumList = new TStringList();
                groupExtNumList = new TStringList();
                alList = new TStringList();
                slList = new TStringList();

                options = options_;
                fullPathToNames = options.startDir + NAMES_DIR_NAME;

                // Sets the start directory as current before the check below. This matters when
                // fullPathToNames is relative, because the check then resolves against it.
                System.IO.Directory.SetCurrentDirectory(options.startDir);

                // Проверяем существует ли директория names.
                if (System.IO.Directory.Exists(fullPathToNames))  // Существует
                {
                    // Делаем ее текущей
                    System.IO.Directory.SetCurrentDirectory(fullPathToNames);

                    // Если существует файл ggs.nms (названия ggs), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.ggs))
                    {
                        // The file name is relative, so the read depends on the names folder being
                        // current, as set just above.
                        ReadFileToList(TFileOfNames.TFilesNames.ggs, ggsList);
                    }

                    // Если существует файл df.nms (названия df), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.df))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.df, dfList);
                    }

                    // Если существует файл group.nms (названия груп), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.group))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.group, groupList);
                    }

                    // Если существует файл directionsTable.nms (названия таблиц направлений), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.directionsTable))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.directionsTable, directionsTableList);
                    }

                    // Если существует файл globalextnum.nms (наименование глобальных номеров), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.globalExtNum))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.globalExtNum, globalExtNumList);
                    }

                    // Если существует файл groupextnum.nms (наименование групповых номеров), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.groupextnum))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.groupextnum, groupExtNumList);
                    }

                    // Если существует файл al.nms (названия АЛов), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.al))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.al, alList);
                    }

                    // Если существует файл sl.nms (названия СЛов), считываем его
                    if (System.IO.File.Exists(TFileOfNames.TFilesNames.sl))
                    {
                        ReadFileToList(TFileOfNames.TFilesNames.sl, slList);
                    }
                }
                else // Не существует
                {
                    // Создаем директорию
                    try
                    {
                        // If the folder can't be created, a message is shown and construction ends
                        // with the lists still empty.
                        System.IO.Directory.CreateDirectory(fullPathToNames);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Не могу создать директорию. ( " + ex.Message + " ).");
                        return;
                    }
                    // Делаем ее текущей
                    System.IO.Directory.SetCurrentDirectory(fullPathToNames);
                }
            }
            finally
            {
                // Возвращаемся к начальной текущей директории
                System.IO.Directory.SetCurrentDirectory(startCurDir);
            }
        }


        /// <summary>
        /// Appends each line of the file as one entry, in file order, with no parsing. Existing
        /// entries in the list are kept, so calling it twice on one list would double the entries.
        /// </summary>
        private void ReadFileToList(String fName_, TStringList list_)
        {
            // Функция загружает файл в список
            
            String s;

            // The caller's current directory decides where the relative fName_ is found.
            System.IO.StreamReader file = new System.IO.StreamReader(fName_);

            while ((s = file.ReadLine()) != null)
            {
                list_.Add(s);
            }

            file.Close();

        }
            

        /// <summary>
        /// The kind picks both the list and its file. The entry for id n is added or replaced, and
        /// then the whole list is written to disk, so file and memory match after a successful
        /// write.
        /// </summary>
        public void SetName(
                        FilesOfNames filesOfNames_,
                        String name_,  // Собственное имя файла
                        int n)      // Номер файла
            
        {
        
            TStringList list;
            String nameFile;
            String idFile;              // Номер файла
            int index;

            // Any kind not listed gets a fresh list that no field holds and an empty file name, so
            // nothing is kept in memory for it.
            switch (filesOfNames_)
            {
                case FilesOfNames.GGS:
                    list = ggsList;
                    nameFile = TFileOfNames.TFilesNames.ggs;
                    break;

                case FilesOfNames.Df:
                    list = dfList;
                    nameFile = TFileOfNames.TFilesNames.df;
                    break;
                case FilesOfNames.DirectionsTable:
                    list = directionsTableList;
                    nameFile = TFileOfNames.TFilesNames.directionsTable;
                    break;

                case FilesOfNames.Group:
                    list = groupList;
                    nameFile = TFileOfNames.TFilesNames.group;
                    break;

                case FilesOfNames.GlobalExtNum:
                    list = globalExtNumList;
                    nameFile = TFileOfNames.TFilesNames.globalExtNum;
                    break;

                case FilesOfNames.GroupExtNum:
                    list = groupExtNumList;
                    nameFile = TFileOfNames.TFilesNames.groupextnum;
                    break;

                case FilesOfNames.AL:
                    list = alList;
                    nameFile = TFileOfNames.TFilesNames.al;
                    break;
                case FilesOfNames.SL:
                    list = slList;
                    nameFile = TFileOfNames.TFilesNames.sl;
                    break;
                default:
                    list = new TStringList();
                    nameFile = "";
                    break;
            }   // switch

            // Pads one-digit numbers to two digits, so 7 becomes "07" and 12 stays "12". Numbers
            // of three or more digits, such as 123, stay as they are; GetName compares only two
            // characters, so it can never find them.
            idFile = n.ToString();
            if (idFile.Length == 1)
            {
                idFile = idFile.Insert(0, "0");
            }

            //  В список вписываем собственное имя файла
            index = list.FindIndexOf(idFile, 0);

            if (index == -1)
            {       // Встречаем номер узла первый раз - вносим его
                // A new id goes at the end of the list, so the file keeps the order in which ids
                // were first set.
                list.Add(idFile + name_);
            }
            else
            {       // Заменяем - найденный номер узла
                list[index] = idFile + name_;
            }

            // The list has already changed. If the write gives up, for example when the old file
            // can't be deleted, memory and disk no longer match.
            WriteListToFile(list, nameFile);

        }


        /// <summary>
        /// Looks only at the in-memory lists loaded in the constructor or changed by SetName, never
        /// at the file. It returns the name part of the first entry whose first two characters
        /// match the padded id.
        /// </summary>
        public String GetName(
            FilesOfNames filesOfNames_,
            int n) // Номер файла
        {
            TStringList list;
            String idFile;              // Номер файла
            String rslt;

            switch (filesOfNames_)
            {
                case FilesOfNames.GGS:
                    list = ggsList;
                    break;

                case FilesOfNames.Df:
                    list = dfList;
                    break;
                case FilesOfNames.DirectionsTable:
                    list = directionsTableList;
                    break;

                case FilesOfNames.Group:
                    list = groupList;
                    break;

                case FilesOfNames.GlobalExtNum:
                    list = globalExtNumList;
                    break;

                case FilesOfNames.GroupExtNum:
                    list = groupExtNumList;
                    break;

                case FilesOfNames.AL:
                    list = alList;
                    break;

                case FilesOfNames.SL:
                    list = slList;
                    break;

                default:
                    list = new TStringList();
                    break;
            }   // switch

            // Uses the same two-digit padding as SetName, so ids built from the same n match.
            idFile = n.ToString();
            if (idFile.Length == 1)
            {
                idFile = idFile.Insert(0, "0");
            }

            try
            {
                // Начало блока обработки исключений

                foreach (String s in list)
                {
                    // Ищем идентификатор файла в списке. Нужен для ситуации если
                    // файл с именами пополняется данными, но его нужно читать с новыми данными.
                    // В таком случае будет возникать исключение в этом блоке. В блок catch мы
                    // попадем при любом сообщении.

                    if ((s.Length > 1) && (s.Length > 2))
                    {
                        if (idFile == s.Substring(0, 2))
                        {
                            // Removes the two-digit id. For "07Main" with n = 7, idFile is "07"
                            // and the result is "Main".
                            rslt = s.Substring(2, s.Length - 2);
                            return (rslt);
                        }
                    }
                }
                
                // "" means the id was not found, while null from the catch block below means the
                // scan threw. Callers can tell the two cases apart.
                return "";
            } // try
            catch (Exception)
            {
                //  Узел не найден.

                rslt = null;
                return (rslt);              //  return(result)
            }
        }


        /// <summary>
        /// Replaces the file completely. Any existing copy is deleted and every entry of the list
        /// is written as one line, in list order, inside the names folder.
        /// </summary>
        private void WriteListToFile(TStringList list_, String fName_)
        {
            // Процедура записывает список в файл
            //        (* Если файл существует, он уничтожается *)

            System.IO.StreamWriter file;
            int i;
            String startCurDir = System.IO.Directory.GetCurrentDirectory();     // Запоминаем начальную текущую директорию

            // Попытка перехода в поддиректорию names
            // если такая есть, файл записывается туда
            try
            {
                // Moving into the names folder is what puts the relative fName_ there. If the move
                // throws, the user is asked whether to create the folder.
                System.IO.Directory.SetCurrentDirectory(fullPathToNames);
            }
            catch (Exception)
            {
                // Нет - показываем запрос
                if (MessageBox.Show("Вероятно отуствует директория \\names\\. Создать? ",
                                "",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question
                   ) == DialogResult.OK)
                {
                    // Пользователь подтверждает - создаем директорию
                    try
                    {
                        System.IO.Directory.CreateDirectory(fullPathToNames);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Не могу создать директорию " +
                                        fullPathToNames + " ( " + ex.Message + " ).",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Gives up without writing if the folder can't be created.
                        return;
                    }
                }
            }

            // Если файл существует - удаляем его
            if (System.IO.File.Exists(fName_))
            {
                // Попытка
                try
                {
                    // The old file is deleted before writing. If the delete fails, the method
                    // returns with the file untouched and shows the reason.
                    System.IO.File.Delete(fName_);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Не могу удалить файл " + fName_ + " ( " + ex.Message + " ) ");
                    return;
                }   // (* Возможно какой-либо из модулей держит файл открытым *)
            }

            // Файл исчез                                                (* Пишем файл *)
            file = new System.IO.StreamWriter(fName_);
            // The finally block closes the writer, which flushes the lines, and restores the
            // caller's current directory even if a write throws.
            try
            {
                for (i = 0; i < list_.Count; i++)
                {
                    file.WriteLine(list_[i]);
                }
            }
            finally
            {
                if (file != null) ((IDisposable)file).Dispose();
                System.IO.Directory.SetCurrentDirectory(startCurDir);
            }

        }

    } // class
}
