/*
 * Saves UserFile records through one helper and checks how they come back. Content stays in the
 * database only when FileSaveOnlyPath is false, and the other fields are restored by GetFile.
 * GetTmpFileFromDB writes stored content out to a file in the temp folder.
 */
using System;
using System.IO;
using FieldDiary.Tests;
using FieldDiaryData.EntryElements;
using Xunit;

namespace FieldDiaryData.Tests
{
    public class UserFileTests
    {
        /// <summary>
        /// Fills every field a saved file carries, taking the display name and extension from the
        /// path, so "/data/a.png" gives "a" and ".png". The save must succeed and report code 0.
        /// </summary>
        static UserFile Save(Guid owner, string path, bool onlyPath, byte[] content)
        {
            UserFile f = new UserFile(Guid.NewGuid());
            f.OwnerGuid = owner;
            f.FileFullPath = path;
            f.FileDisplayName = Path.GetFileNameWithoutExtension(path);
            f.FileSaveOnlyPath = onlyPath;
            f.FileContent = content;
            f.FileSize = content.Length;
            f.FileExtension = Path.GetExtension(path);
            f.FileAttachingDate = f.FileCreationDate = DateTime.Now;
            f.FilePreview = SupposedType.Picture;
            short code;
            Assert.True(f.SaveFile(out code, true));
            Assert.Equal(0, code);
            return f;
        }

        [Fact]
        public void ContentIsStoredUnlessOnlyThePathIs()
        {
            TestDb.Fresh();
            Guid owner = Guid.NewGuid();
            byte[] bytes = { 1, 2, 3, 4 };
            // Both records get the same four bytes, so the null content of the second comes from
            // the only-path flag alone.
            UserFile stored = Save(owner, "/data/a.png", false, bytes);
            UserFile linked = Save(owner, "/data/b.png", true, bytes);

            Assert.Equal(bytes, UserFile.GetFileContent(stored.FileGuid));
            Assert.Null(UserFile.GetFileContent(linked.FileGuid));
            // A UserFile made from an existing guid is filled from the database by GetFile,
            // including the flag, the preview type and the owner.
            UserFile read = new UserFile(linked.FileGuid);
            read.GetFile();
            Assert.True(read.FileSaveOnlyPath);
            Assert.Equal(SupposedType.Picture, read.FilePreview);
            Assert.Equal(owner, read.OwnerGuid);
        }

        [Fact]
        public void TemporaryFileHoldsTheStoredContentUnderTheFileName()
        {
            TestDb.Fresh();
            byte[] bytes = { 5, 6, 7 };
            UserFile stored = Save(Guid.NewGuid(), "/data/notes.txt", false, bytes);

            string tmp = UserFile.GetTmpFileFromDB(stored.FileGuid, "/data/notes.txt", bytes.Length);

            // The temp file is named after the last part of the given path, so "/data/notes.txt"
            // becomes notes.txt directly in the temp folder. It is deleted afterwards so later
            // runs start without it.
            Assert.Equal(Path.Combine(Path.GetTempPath(), "notes.txt"), tmp);
            Assert.Equal(bytes, File.ReadAllBytes(tmp));
            File.Delete(tmp);
        }
    }
}
