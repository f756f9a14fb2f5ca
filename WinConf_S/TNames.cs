/*
 * Builds the path of a "names" folder under the given start directory and creates that folder if
 * it is missing.
 */
namespace WinConf_S
{
    using System.IO;

    public class TNames
    {
        private const string NAMES_DIR = "\\names";
        public string pathToNames;

        public TNames(string startDir_)
        {
            pathToNames = startDir_ + NAMES_DIR;
            if (Directory.Exists(pathToNames))
                return;
            Directory.CreateDirectory(pathToNames);
        }

    }
}
