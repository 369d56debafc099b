/*
 * Creates a chain of nested folders under an existing root, one level per name, by appending each
 * non-empty name and a backslash to the path built so far.
 */
using System.IO;
namespace CommonLibrary
{
    public class FileSystemOperations
    {
        /// <summary>
        /// Создание иерархии каталога
        /// </summary>
        /// <param name="RootDir">Корневая директория</param>
        /// <param name="SequenceDirs">Иерархия директорий для создания</param>
        /// <returns>Выполнено успешно</returns>
        public static bool CreateDirectory(string RootDir, string[] SequenceDirs)
        {
            bool success=true;
            string tmpDir = RootDir + "\\";
            for (int i = 0; i < SequenceDirs.Length; i++)
            {
                // Only the root is checked. If it is missing, the loop stops before creating
                // anything and returns false. With an empty SequenceDirs the loop never runs, so
                // true is returned even for a missing root.
                if (!Directory.Exists(RootDir))
                {
                    success = false;
                    break;
                }
                if (SequenceDirs[i] == "")
                    continue;
                // Example: root "C:\Data" with {"A", "", "B"} gives "C:\Data\A\" and then
                // "C:\Data\A\B\".
                tmpDir = tmpDir + SequenceDirs[i];
                tmpDir = tmpDir + "\\";
                if (Directory.Exists(tmpDir))
                    continue;
                // Exceptions from Directory.CreateDirectory, e.g. for a bad name, are not caught
                // here.
                Directory.CreateDirectory(tmpDir);
            }
            return success;
        }
    }
}
