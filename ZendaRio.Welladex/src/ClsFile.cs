/*
 * Wraps common System.IO file and directory operations, and most of them catch every exception and
 * report failure through the return value instead. Actions return false, counts return 0 or -1,
 * and reads return null or an empty string. The FileList overloads differ: both let errors reach
 * the caller. The class keeps no state, so one instance can serve any number of calls.
 * DirectoryFileRemove hands the subdirectory work to the private DirectorySubDirectoryFileRemove
 * and returns its result.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace ZendaRio.Welladex
{
    public class ClsFile : IDisposable
    {
        public void Dispose()
        {
            // No resources are held; this only suppresses finalization, so wrapping an instance in
            // using costs nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 파일 복사 (srcFileName 파일이 없으면 복사하지 않음)
        /// </summary>
        public bool FileCopy(string srcFileName, string destFileName)
        {
            try
            {
                FileInfo SrcFileInfo = new FileInfo(srcFileName);

                if (SrcFileInfo.Exists)
                    SrcFileInfo.CopyTo(destFileName);

                // Also returns true when the source does not exist, so true does not prove a copy
                // was made. An existing destination makes CopyTo throw, which returns false.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 파일 복사 (srcFileName 파일이 없으면 복사하지 않음)
        /// </summary>
        public bool FileCopy(string srcFileName, string destFileName, bool overwrite)
        {
            try
            {
                FileInfo SrcFileInfo = new FileInfo(srcFileName);

                // With overwrite false this behaves like the two-argument overload; with true an
                // existing destination is replaced.
                if (SrcFileInfo.Exists)
                    SrcFileInfo.CopyTo(destFileName, overwrite);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 파일이 있는지 확인
        /// </summary>
        public bool FileExists(string FileName)
        {
            try
            {
                // Any exception, such as one from a path with invalid characters, gives false, the
                // same answer as a missing file.
                if (new FileInfo(FileName).Exists)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 파일의 용량
        /// </summary>
        public long FileSize(string FileName)
        {
            try
            {
                FileInfo info_ = new FileInfo(FileName);

                // A missing file, an empty file and a failure all give 0, so 0 alone cannot tell
                // them apart.
                if (info_.Exists)
                    return info_.Length;
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 파일에  들어있는 라인수  확인
        /// </summary>	
        public int FileLineCount(string FileName)
        {
            try
            {
                // -1 marks a read failure, which keeps it apart from an empty file, which gives 0.
                // The whole file is loaded into memory just to count its lines.
                return File.ReadAllLines(FileName).Count();
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 파일로부터 텍스트 라인별로 읽기
        /// </summary>		
        public List<string> FileRead(string FileName)
        {
            try
            {
                List<string> stringList = new List<string>();

                // A missing or locked file gives null, while an empty file gives an empty list.
                // Lines are decoded with Encoding.Default, unlike FileReadAllText.
                using (FileStream filestream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader textreader = new StreamReader(filestream, Encoding.Default))
                    {
                        while (!textreader.EndOfStream)
                        {
                            stringList.Add(textreader.ReadLine());
                        }
                    }
                }

                return stringList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 파일로부터 텍스트 한방에 읽기
        /// </summary>		
        public string FileReadAllText(string FileName)
        {
            try
            {
                // File.ReadAllText decodes with UTF-8 unless a byte order mark says otherwise. A
                // failure returns an empty string, the same as an empty file.
                return System.IO.File.ReadAllText(FileName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 파일 생성 후 Write
        /// </summary>		
        public bool FileCreate(string FileName, string Text)
        {
            FileStream filestream = null;
            StreamWriter textwriter = null;

            try
            {
                // FileMode.Append creates the file only when it is missing and otherwise adds at
                // the end, so repeated calls accumulate lines. WriteLine puts a newline after
                // Text.
                filestream = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                textwriter = new StreamWriter(filestream, Encoding.Default);

                textwriter.WriteLine(Text);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The writer is closed first so its buffered text is flushed into the stream.
                // Closing the writer also closes the stream, and the second Close is then
                // harmless.
                textwriter?.Close();
                filestream?.Close();
            }
        }

        /// <summary>
        /// 파일 생성 후 Write
        /// </summary>		
        public bool FileCreate(string FileName, byte[] bytes)
        {
            try
            {
                // FileMode.Create empties an existing file, unlike the text overload, which
                // appends. A null bytes array throws only after the file is opened, so false comes
                // back with the file already created or emptied.
                using (FileStream fs = new FileStream(FileName, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FileRemove(string FileName)
        {
            try
            {
                FileInfo DeleteFile = new FileInfo(FileName);
                // A missing file counts as success; only a failed delete, such as of a read-only
                // or locked file, returns false.
                if (DeleteFile.Exists)
                {
                    DeleteFile.Delete();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FileRemoveByEx(string FilePath, string FileName)
        {
            try
            {
                // FileName is a search pattern applied to the top level of FilePath only. For
                // example, "*.log" deletes every .log file there but none in subdirectories. No
                // match returns true. A failure part way through returns false, with the earlier
                // files already deleted.
                string[] files = System.IO.Directory.GetFiles(FilePath, FileName);
                foreach (var f in files)
                {
                    var del = new FileInfo(f);
                    del.Delete();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool FileMove(string srcFileName, string destFileName)
        {
            try
            {
                FileInfo SrcFileInfo = new FileInfo(srcFileName);

                // A missing source returns true without moving anything. An existing destination
                // makes MoveTo throw, which gives false.
                if (SrcFileInfo.Exists)
                    SrcFileInfo.MoveTo(destFileName);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string[] FileList(string DirectoryPath)
        {
            // A missing or inaccessible directory throws to the caller. The full paths of
            // top-level files are returned.
            return Directory.GetFiles(DirectoryPath);
        }

        public string[] FileList(string DirectoryPath, int BeforeSecond)
        {
            // Keeps files whose last access is older than BeforeSecond seconds ago. With 3600, a
            // file read 30 minutes ago is left out. Exceptions, e.g. a missing directory, reach
            // the caller.
            return Directory.GetFiles(DirectoryPath).Where(x => new FileInfo(x).LastAccessTime < DateTime.Now.AddSeconds(BeforeSecond * -1)).ToArray();
        }

        /// <summary>
        /// DirectoryPath 디렉토리는 없으면 생성
        /// </summary>
        public bool DirectoryCreate(string DirectoryPath)
        {
            try
            {
                DirectoryInfo DirectoryInfo_ = new DirectoryInfo(DirectoryPath);

                // DirectoryInfo.Create also builds any missing parent directories. An existing
                // directory returns true and is left untouched.
                if (!DirectoryInfo_.Exists)
                {
                    DirectoryInfo_.Create();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// DirectoryPath 디렉토리의 파일을 모두 삭제 (IsSubDirectory 이면 하위 디렉토리도 삭제)
        /// </summary>	
        public bool DirectoryFileRemove(string DirectoryPath, bool IsSubDirectory)
        {
            try
            {
                DirectoryInfo DirectoryInfo_ = new DirectoryInfo(DirectoryPath);
                // A missing directory makes GetFiles throw, and the method returns false. A file
                // that cannot be deleted stops the loop, and earlier deletions stay in place.
                FileInfo[] RemoveFile = DirectoryInfo_.GetFiles();

                foreach (FileInfo rm in RemoveFile)
                {
                    rm.Delete();
                }

                if (IsSubDirectory)
                {
                    // Top-level files are gone before subdirectories are handled, and this call's
                    // result becomes the method's result. DirectoryPath itself is kept.
                    return DirectorySubDirectoryFileRemove(DirectoryPath);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each immediate subdirectory has its files deleted, then is removed with everything it
        /// still holds.
        /// </summary>
        private bool DirectorySubDirectoryFileRemove(string DirectoryPath)
        {
            try
            {
                DirectoryInfo DirectoryInfo_ = new DirectoryInfo(DirectoryPath);

                foreach (DirectoryInfo subdir in DirectoryInfo_.GetDirectories())
                {
                    foreach (FileInfo rm in subdir.GetFiles())
                    {
                        rm.Delete();
                    }

                    // Delete(true) removes whatever the file loop left, such as nested
                    // subdirectories and their files.
                    subdir.Delete(true);
                }

                // Files in DirectoryPath itself are cleared here as well, after its
                // subdirectories.
                FileInfo[] RemoveFile = DirectoryInfo_.GetFiles();

                foreach (FileInfo rm in RemoveFile)
                {
                    rm.Delete();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public DirectoryInfo GetDirectoryInfo(string DirectoryPath)
        {
            try
            {
                // The constructor does not check that the directory exists, so a missing path
                // still returns an object. Null comes only from an invalid path argument, such as
                // null or an empty string.
                return new DirectoryInfo(DirectoryPath);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DirectoryInfo[] DirectoryList(string DirectoryPath)
        {
            try
            {
                DirectoryInfo DirectoryInfo_ = new DirectoryInfo(DirectoryPath);
                // Only immediate subdirectories are listed. A missing directory gives null instead
                // of an empty array.
                return DirectoryInfo_.GetDirectories();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool DirectoryRemove(string srcDirectory)
        {
            try
            {
                DirectoryInfo SrcDirectoryInfo = new DirectoryInfo(srcDirectory);

                // Delete(true) removes the directory with all its contents; a missing directory
                // counts as success.
                if (SrcDirectoryInfo.Exists)
                    SrcDirectoryInfo.Delete(true);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DirectoryMove(string srcDirectory, string destDirectory, bool IsDelete)
        {
            try
            {
                //대상 디렉토리 삭제
                if (IsDelete)
                {
                    DirectoryInfo DestDirectoryInfo = new DirectoryInfo(destDirectory);

                    // The destination goes with everything it holds.
                    if (DestDirectoryInfo.Exists)
                        DestDirectoryInfo.Delete(true);
                }

                DirectoryInfo SrcDirectoryInfo = new DirectoryInfo(srcDirectory);
                // MoveTo fails when the destination already exists, so with IsDelete false an
                // existing destination returns false. If the destination was deleted above and the
                // move then fails, the destination stays deleted and false is returned.
                SrcDirectoryInfo.MoveTo(destDirectory);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
