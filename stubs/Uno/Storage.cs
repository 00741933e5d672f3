// Stand-in for Windows.Storage (ApplicationData, StorageFolder, StorageFile),
// Windows.Storage.Pickers (FileOpenPicker: the device's picker, answered by StandIn.PickFile),
// Windows.Storage.Streams, Windows.ApplicationModel.Package, and the System.IO bridges
// (WindowsRuntimeStorageExtensions, WindowsRuntimeStreamExtensions), all over System.IO.
// Folders: installed assets ("ms-appx:///", Package.InstalledLocation) = CHESSMOBILE_APPX or the
// entry assembly's folder; LocalFolder = CHESSMOBILE_DATA or <LocalApplicationData>/ChessMobile;
// SharedLocalFolder = <LocalFolder>/Shared; each is created on first use. The operations run at
// once; their errors surface when awaited.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Storage
{
    public enum CreationCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2, OpenIfExists = 3 }

    public interface IStorageItem
    {
        string Path { get; }
    }

    public interface IStorageFile : IStorageItem
    {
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
    }

    public sealed class StorageFile : IStorageFile
    {
        internal StorageFile(string path) { Path = path; }

        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path);

        /// <summary>"ms-appx:///a/b" maps to the installed-assets folder, "ms-appdata:///local/…"
        /// (also roaming, temp) to the data folders; FileNotFoundException when missing.</summary>
        public static IAsyncOperation<StorageFile> GetFileFromApplicationUriAsync(Uri uri) => Op.Run(() =>
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            var path = ApplicationData.MapUri(uri);
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(path);
        });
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
        /// <summary>
        /// This always gives a folder, created on demand; on Windows, SharedLocalFolder is null
        /// unless the shared local data policy is enabled.
        /// </summary>
        public StorageFolder SharedLocalFolder => new StorageFolder(Op.Ensure(System.IO.Path.Combine(DataRoot, "Shared")));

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
                        // Roaming shares the local folder in this stub, whereas on Windows roaming
                        // data has its own folder.
                        case "roaming": return Op.Combine(DataRoot, rest);
                        case "temp": return Op.Combine(System.IO.Path.Combine(DataRoot, "Temp"), rest);
                    }
                    break;
                // This stub also accepts file URIs; the platform call accepts only ms-appx and
                // ms-appdata URIs and rejects others.
                case "file":
                    return uri.LocalPath;
            }
            throw new ArgumentException("Unsupported application URI: " + uri, nameof(uri));
        }
    }
}

namespace Windows.Storage.Pickers
{
    /// <summary>The device's file picker. It answers the file of the types in FileTypeFilter ("*":
    /// any) that the user chose for it (StandIn.PickFile names it), or null: the user cancelled.</summary>
    public sealed class FileOpenPicker
    {
        internal static string Chosen;

        public IList<string> FileTypeFilter { get; } = new List<string>();

        public IAsyncOperation<StorageFile> PickSingleFileAsync() => Op.Run(() =>
        {
            var path = System.Threading.Interlocked.Exchange(ref Chosen, null);
            // An empty FileTypeFilter makes this stub answer null, as if cancelled; the platform
            // picker fails instead when no file type is given.
            if (path == null || !FileTypeFilter.Any(t => t == "*" || string.Equals(t, System.IO.Path.GetExtension(path), StringComparison.OrdinalIgnoreCase))) return null;
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(System.IO.Path.GetFullPath(path));
        });
    }
}

namespace Windows.Storage.Streams
{
    public interface IInputStream : IDisposable { }

    public interface IOutputStream : IDisposable { }

    public interface IRandomAccessStream : IInputStream, IOutputStream
    {
    }

    public interface IRandomAccessStreamWithContentType : IRandomAccessStream
    {
    }

    /// <summary>A random-access stream over a System.IO stream.</summary>
    internal sealed class StreamRandomAccess : IRandomAccessStreamWithContentType
    {
        internal StreamRandomAccess(Stream stream) { Stream = stream ?? throw new ArgumentNullException(nameof(stream)); }

        internal Stream Stream { get; }

        public void Dispose() => Stream.Dispose();
    }

    public sealed class InMemoryRandomAccessStream : IRandomAccessStream
    {
        private readonly StreamRandomAccess _inner = new StreamRandomAccess(new MemoryStream());

        internal Stream Stream => _inner.Stream;
        public void Dispose() => _inner.Dispose();
    }
}

namespace Windows.ApplicationModel
{
    using global::Windows.Storage;

    public sealed class Package
    {
        private static readonly Lazy<Package> _current = new Lazy<Package>(() => new Package());

        private Package() { }

        public static Package Current => _current.Value;

        /// <summary>The installed-assets folder (CHESSMOBILE_APPX or the entry assembly's folder).</summary>
        public StorageFolder InstalledLocation => new StorageFolder(ApplicationData.AppxRoot);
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
    }
}
