// Stand-in for Windows.Storage (ApplicationData, StorageFolder, StorageFile, FileIO),
// Windows.Storage.Streams, Windows.ApplicationModel.Package, and the System.IO bridges
// (WindowsRuntimeStorageExtensions, WindowsRuntimeStreamExtensions), all over System.IO.
// Folders: installed assets ("ms-appx:///", Package.InstalledLocation) = CHESSMOBILE_APPX or the
// entry assembly's folder; LocalFolder = CHESSMOBILE_DATA or <LocalApplicationData>/ChessMobile;
// SharedLocalFolder = <LocalFolder>/Shared; TemporaryFolder = <LocalFolder>/Temp; each is
// created on first use. The operations run at once; their errors surface when awaited.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2, OpenIfExists = 3 }

    public enum NameCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2 }

    public enum FileAccessMode { Read = 0, ReadWrite = 1 }

    public enum StorageDeleteOption { Default = 0, PermanentDelete = 1 }

    [Flags]
    public enum FileAttributes { Normal = 0, ReadOnly = 1, Directory = 16, Archive = 32, Temporary = 256 }

    public enum StorageItemTypes { None = 0, File = 1, Folder = 2 }

    public interface IStorageItem
    {
        string Name { get; }
        string Path { get; }
        FileAttributes Attributes { get; }
        DateTimeOffset DateCreated { get; }
        bool IsOfType(StorageItemTypes type);
        IAsyncAction DeleteAsync();
    }

    public interface IStorageFile : IStorageItem
    {
        string FileType { get; }
        IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode);
    }

    public interface IStorageFolder : IStorageItem { }

    internal static class Op
    {
        public static IAsyncOperation<T> Run<T>(Func<T> work)
        {
            try
            {
                return Task.FromResult(work()).AsAsyncOperation();
            }
            catch (Exception ex)
            {
                var tcs = new TaskCompletionSource<T>();
                tcs.SetException(ex);
                return tcs.Task.AsAsyncOperation();
            }
        }

        public static IAsyncAction Run(Action work) => Run<object>(() => { work(); return null; }).AsTask().AsAsyncAction();

        public static string Ensure(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Combine(string folder, string relative)
            => System.IO.Path.Combine(folder, relative.Replace('/', System.IO.Path.DirectorySeparatorChar).Replace('\\', System.IO.Path.DirectorySeparatorChar));

        public static string UniqueName(string folder, string name, bool isFile)
        {
            var candidate = System.IO.Path.Combine(folder, name);
            if (!File.Exists(candidate) && !Directory.Exists(candidate)) return candidate;
            var stem = isFile ? System.IO.Path.GetFileNameWithoutExtension(name) : name;
            var extension = isFile ? System.IO.Path.GetExtension(name) : string.Empty;
            for (int i = 2; ; i++)
            {
                candidate = System.IO.Path.Combine(folder, stem + " (" + i + ")" + extension);
                if (!File.Exists(candidate) && !Directory.Exists(candidate)) return candidate;
            }
        }
    }

    public sealed class StorageFolder : IStorageFolder
    {
        internal StorageFolder(string path) { Path = path; }

        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        public string DisplayName => Name;
        public FileAttributes Attributes => FileAttributes.Directory;
        public DateTimeOffset DateCreated => Directory.GetCreationTime(Path);
        public bool IsOfType(StorageItemTypes type) => type == StorageItemTypes.Folder;

        public static IAsyncOperation<StorageFolder> GetFolderFromPathAsync(string path) => Op.Run(() =>
        {
            if (!Directory.Exists(path)) throw new FileNotFoundException("The folder does not exist.", path);
            return new StorageFolder(System.IO.Path.GetFullPath(path));
        });

        /// <summary>The file at a relative path; FileNotFoundException when there is none.</summary>
        public IAsyncOperation<StorageFile> GetFileAsync(string name) => Op.Run(() =>
        {
            var path = Op.Combine(Path, name);
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(path);
        });

        public IAsyncOperation<StorageFolder> GetFolderAsync(string name) => Op.Run(() =>
        {
            var path = Op.Combine(Path, name);
            if (!Directory.Exists(path)) throw new FileNotFoundException("The system cannot find the folder specified.", path);
            return new StorageFolder(path);
        });

        public IAsyncOperation<IStorageItem> TryGetItemAsync(string name) => Op.Run<IStorageItem>(() =>
        {
            var path = Op.Combine(Path, name);
            if (File.Exists(path)) return new StorageFile(path);
            if (Directory.Exists(path)) return new StorageFolder(path);
            return null;
        });

        public IAsyncOperation<IStorageItem> GetItemAsync(string name) => Op.Run<IStorageItem>(() =>
        {
            var path = Op.Combine(Path, name);
            if (File.Exists(path)) return new StorageFile(path);
            if (Directory.Exists(path)) return new StorageFolder(path);
            throw new FileNotFoundException("The system cannot find the item specified.", path);
        });

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName) => CreateFileAsync(desiredName, CreationCollisionOption.FailIfExists);

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options) => Op.Run(() =>
        {
            Op.Ensure(Path);
            var path = Op.Combine(Path, desiredName);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            if (File.Exists(path))
            {
                switch (options)
                {
                    case CreationCollisionOption.FailIfExists:
                        throw new IOException("Cannot create a file when that file already exists: " + path);
                    case CreationCollisionOption.OpenIfExists:
                        return new StorageFile(path);
                    case CreationCollisionOption.GenerateUniqueName:
                        path = Op.UniqueName(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileName(path), true);
                        break;
                }
            }
            File.WriteAllBytes(path, new byte[0]);
            return new StorageFile(path);
        });

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName) => CreateFolderAsync(desiredName, CreationCollisionOption.FailIfExists);

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options) => Op.Run(() =>
        {
            var path = Op.Combine(Path, desiredName);
            if (Directory.Exists(path))
            {
                switch (options)
                {
                    case CreationCollisionOption.FailIfExists:
                        throw new IOException("Cannot create a folder when that folder already exists: " + path);
                    case CreationCollisionOption.ReplaceExisting:
                        Directory.Delete(path, true);
                        break;
                    case CreationCollisionOption.GenerateUniqueName:
                        path = Op.UniqueName(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileName(path), false);
                        break;
                }
            }
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        });

        /// <summary>The files directly in this folder, by name.</summary>
        public IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync() => Op.Run<IReadOnlyList<StorageFile>>(() =>
            Directory.GetFiles(Path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).Select(p => new StorageFile(p)).ToList());

        public IAsyncOperation<IReadOnlyList<StorageFolder>> GetFoldersAsync() => Op.Run<IReadOnlyList<StorageFolder>>(() =>
            Directory.GetDirectories(Path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).Select(p => new StorageFolder(p)).ToList());

        public IAsyncOperation<IReadOnlyList<IStorageItem>> GetItemsAsync() => Op.Run<IReadOnlyList<IStorageItem>>(() =>
            Directory.GetDirectories(Path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).Select(p => (IStorageItem)new StorageFolder(p))
                .Concat(Directory.GetFiles(Path).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).Select(p => (IStorageItem)new StorageFile(p))).ToList());

        public IAsyncAction DeleteAsync() => Op.Run(() => Directory.Delete(Path, true));

        public IAsyncAction DeleteAsync(StorageDeleteOption option) => DeleteAsync();
    }

    public sealed class StorageFile : IStorageFile
    {
        internal StorageFile(string path) { Path = path; }

        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path);
        public string DisplayName => System.IO.Path.GetFileNameWithoutExtension(Path);
        public string FileType => System.IO.Path.GetExtension(Path);
        public string ContentType => "application/octet-stream";
        public FileAttributes Attributes => FileAttributes.Normal;
        public DateTimeOffset DateCreated => File.GetCreationTime(Path);
        public bool IsAvailable => File.Exists(Path);
        public bool IsOfType(StorageItemTypes type) => type == StorageItemTypes.File;

        /// <summary>"ms-appx:///a/b" maps to the installed-assets folder, "ms-appdata:///local/…"
        /// (also roaming, temp) to the data folders; FileNotFoundException when missing.</summary>
        public static IAsyncOperation<StorageFile> GetFileFromApplicationUriAsync(Uri uri) => Op.Run(() =>
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            var path = ApplicationData.MapUri(uri);
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(path);
        });

        public static IAsyncOperation<StorageFile> GetFileFromPathAsync(string path) => Op.Run(() =>
        {
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(System.IO.Path.GetFullPath(path));
        });

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode) => Op.Run<IRandomAccessStream>(() =>
            new StreamRandomAccess(accessMode == FileAccessMode.Read
                ? new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read)));

        public IAsyncOperation<IRandomAccessStreamWithContentType> OpenReadAsync() => Op.Run<IRandomAccessStreamWithContentType>(() =>
            new StreamRandomAccess(new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)));

        public IAsyncAction DeleteAsync() => Op.Run(() => File.Delete(Path));

        public IAsyncAction DeleteAsync(StorageDeleteOption option) => DeleteAsync();

        public IAsyncOperation<StorageFile> CopyAsync(IStorageFolder destinationFolder) => CopyAsync(destinationFolder, Name, NameCollisionOption.FailIfExists);

        public IAsyncOperation<StorageFile> CopyAsync(IStorageFolder destinationFolder, string desiredNewName, NameCollisionOption option) => Op.Run(() =>
        {
            var target = System.IO.Path.Combine(destinationFolder.Path, desiredNewName);
            if (File.Exists(target) && option == NameCollisionOption.GenerateUniqueName) target = Op.UniqueName(destinationFolder.Path, desiredNewName, true);
            File.Copy(Path, target, option == NameCollisionOption.ReplaceExisting);
            return new StorageFile(target);
        });

        public IAsyncAction RenameAsync(string desiredName) => Op.Run(() => File.Move(Path, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), desiredName)));
    }

    public sealed class ApplicationDataContainer
    {
        internal ApplicationDataContainer() { }

        public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
    }

    public sealed class ApplicationData
    {
        private static readonly Lazy<ApplicationData> _current = new Lazy<ApplicationData>(() => new ApplicationData());

        private ApplicationData() { }

        public static ApplicationData Current => _current.Value;

        internal static string AppxRoot
        {
            get
            {
                var setting = Environment.GetEnvironmentVariable("CHESSMOBILE_APPX");
                return string.IsNullOrEmpty(setting) ? AppDomain.CurrentDomain.BaseDirectory : setting;
            }
        }

        internal static string DataRoot
        {
            get
            {
                var setting = Environment.GetEnvironmentVariable("CHESSMOBILE_DATA");
                return string.IsNullOrEmpty(setting)
                    ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ChessMobile")
                    : setting;
            }
        }

        public StorageFolder LocalFolder => new StorageFolder(Op.Ensure(DataRoot));
        public StorageFolder RoamingFolder => LocalFolder;
        public StorageFolder SharedLocalFolder => new StorageFolder(Op.Ensure(System.IO.Path.Combine(DataRoot, "Shared")));
        public StorageFolder TemporaryFolder => new StorageFolder(Op.Ensure(System.IO.Path.Combine(DataRoot, "Temp")));
        public StorageFolder LocalCacheFolder => new StorageFolder(Op.Ensure(System.IO.Path.Combine(DataRoot, "Cache")));
        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();
        public ApplicationDataContainer RoamingSettings { get; } = new ApplicationDataContainer();

        internal static string MapUri(Uri uri)
        {
            var relative = Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/');
            switch (uri.Scheme.ToLowerInvariant())
            {
                case "ms-appx":
                case "ms-appx-web":
                    return Op.Combine(AppxRoot, relative);
                case "ms-appdata":
                    var slash = relative.IndexOf('/');
                    var area = slash < 0 ? relative : relative.Substring(0, slash);
                    var rest = slash < 0 ? string.Empty : relative.Substring(slash + 1);
                    switch (area.ToLowerInvariant())
                    {
                        case "local": return Op.Combine(DataRoot, rest);
                        case "roaming": return Op.Combine(DataRoot, rest);
                        case "temp": return Op.Combine(System.IO.Path.Combine(DataRoot, "Temp"), rest);
                    }
                    break;
                case "file":
                    return uri.LocalPath;
            }
            throw new ArgumentException("Unsupported application URI: " + uri, nameof(uri));
        }
    }

    public static class FileIO
    {
        public static IAsyncOperation<string> ReadTextAsync(IStorageFile file) => Op.Run(() => File.ReadAllText(file.Path));

        public static IAsyncAction WriteTextAsync(IStorageFile file, string contents) => Op.Run(() => File.WriteAllText(file.Path, contents, new UTF8Encoding(false)));

        public static IAsyncAction AppendTextAsync(IStorageFile file, string contents) => Op.Run(() => File.AppendAllText(file.Path, contents, new UTF8Encoding(false)));

        public static IAsyncOperation<IList<string>> ReadLinesAsync(IStorageFile file) => Op.Run<IList<string>>(() => File.ReadAllLines(file.Path).ToList());

        public static IAsyncAction WriteLinesAsync(IStorageFile file, IEnumerable<string> lines) => Op.Run(() => File.WriteAllLines(file.Path, lines, new UTF8Encoding(false)));

        public static IAsyncAction WriteBytesAsync(IStorageFile file, byte[] buffer) => Op.Run(() => File.WriteAllBytes(file.Path, buffer));
    }
}

namespace Windows.Storage.Streams
{
    public interface IInputStream : IDisposable { }

    public interface IOutputStream : IDisposable { }

    public interface IRandomAccessStream : IInputStream, IOutputStream
    {
        ulong Size { get; set; }
        ulong Position { get; }
        bool CanRead { get; }
        bool CanWrite { get; }
        void Seek(ulong position);
        IRandomAccessStream CloneStream();
    }

    public interface IRandomAccessStreamWithContentType : IRandomAccessStream
    {
        string ContentType { get; }
    }

    /// <summary>A random-access stream over a System.IO stream.</summary>
    internal sealed class StreamRandomAccess : IRandomAccessStreamWithContentType
    {
        internal StreamRandomAccess(Stream stream) { Stream = stream ?? throw new ArgumentNullException(nameof(stream)); }

        internal Stream Stream { get; }

        public ulong Size { get => (ulong)Stream.Length; set => Stream.SetLength((long)value); }
        public ulong Position => (ulong)Stream.Position;
        public bool CanRead => Stream.CanRead;
        public bool CanWrite => Stream.CanWrite;
        public string ContentType => "application/octet-stream";
        public void Seek(ulong position) => Stream.Position = (long)position;

        public IRandomAccessStream CloneStream()
        {
            var copy = new MemoryStream();
            var position = Stream.Position;
            Stream.Position = 0;
            Stream.CopyTo(copy);
            Stream.Position = position;
            copy.Position = 0;
            return new StreamRandomAccess(copy);
        }

        public void Dispose() => Stream.Dispose();
    }

    public sealed class InMemoryRandomAccessStream : IRandomAccessStream
    {
        private readonly StreamRandomAccess _inner = new StreamRandomAccess(new MemoryStream());

        internal Stream Stream => _inner.Stream;

        public ulong Size { get => _inner.Size; set => _inner.Size = value; }
        public ulong Position => _inner.Position;
        public bool CanRead => true;
        public bool CanWrite => true;
        public void Seek(ulong position) => _inner.Seek(position);
        public IRandomAccessStream CloneStream() => _inner.CloneStream();
        public void Dispose() => _inner.Dispose();
    }
}

namespace Windows.ApplicationModel
{
    using global::Windows.Storage;

    public sealed class PackageId
    {
        internal PackageId() { }

        public string Name => "ChessMobile";
        public string FullName => "ChessMobile";
    }

    public sealed class Package
    {
        private static readonly Lazy<Package> _current = new Lazy<Package>(() => new Package());

        private Package() { }

        public static Package Current => _current.Value;

        /// <summary>The installed-assets folder (CHESSMOBILE_APPX or the entry assembly's folder).</summary>
        public StorageFolder InstalledLocation => new StorageFolder(ApplicationData.AppxRoot);

        public PackageId Id { get; } = new PackageId();

        public string DisplayName => "ChessMobile";
    }
}

namespace System.IO
{
    using global::Windows.Storage;
    using global::Windows.Storage.Streams;

    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForReadAsync(this IStorageFile windowsRuntimeFile)
        {
            try
            {
                return Task.FromResult<Stream>(new FileStream(windowsRuntimeFile.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            catch (Exception ex)
            {
                return FromException<Stream>(ex);
            }
        }

        /// <summary>Opens (or creates) the file for writing at position 0 without truncating it, as UWP does.</summary>
        public static Task<Stream> OpenStreamForWriteAsync(this IStorageFile windowsRuntimeFile)
        {
            try
            {
                return Task.FromResult<Stream>(new FileStream(windowsRuntimeFile.Path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read));
            }
            catch (Exception ex)
            {
                return FromException<Stream>(ex);
            }
        }

        public static Task<Stream> OpenStreamForReadAsync(this IStorageFolder rootDirectory, string relativePath)
            => new StorageFile(Path.Combine(rootDirectory.Path, relativePath)).OpenStreamForReadAsync();

        private static Task<T> FromException<T>(Exception ex)
        {
            var tcs = new TaskCompletionSource<T>();
            tcs.SetException(ex);
            return tcs.Task;
        }
    }

    public static class WindowsRuntimeStreamExtensions
    {
        public static IRandomAccessStream AsRandomAccessStream(this Stream stream) => new StreamRandomAccess(stream);

        public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream)
        {
            switch (windowsRuntimeStream)
            {
                case StreamRandomAccess wrapped: return wrapped.Stream;
                case InMemoryRandomAccessStream memory: return memory.Stream;
                default: throw new NotSupportedException("Only stand-in streams can be converted.");
            }
        }

        public static Stream AsStreamForRead(this IInputStream windowsRuntimeStream) => ((IRandomAccessStream)windowsRuntimeStream).AsStream();

        public static Stream AsStreamForWrite(this IOutputStream windowsRuntimeStream) => ((IRandomAccessStream)windowsRuntimeStream).AsStream();

        public static IInputStream AsInputStream(this Stream stream) => new StreamRandomAccess(stream);

        public static IOutputStream AsOutputStream(this Stream stream) => new StreamRandomAccess(stream);
    }
}
