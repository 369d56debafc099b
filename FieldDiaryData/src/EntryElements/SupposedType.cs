/*
 * Lists the kinds an entry element may be taken as: video, audio, picture or unknown.
 */
using System.Windows.Forms;
using DBLibrary;
using CommonLibrary;


namespace FieldDiaryData.EntryElements
{
    public enum SupposedType
    {
        Video,
        Audio,
        Picture,
        Unknown
    }
}
