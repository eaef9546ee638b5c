// Stand-in for the services of the Secure Data Space client library (SSP.SecureDataSpace.Client.Services),
// written from the add-in's calls. A service reaches a server only at a loopback host (localhost,
// 127.0.0.1), where the in-process stand-in server answers; any other host is unreachable, as is a
// proxy that is not on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using SecureDataSpaceStandIn;
using SSP.SecureDataSpace.Client.Models;

namespace SSP.SecureDataSpace.Client.Services
{
#pragma warning disable CS1998 // the stand-in server answers the other calls at once
    public abstract class ServiceBase
    {
        private readonly string baseUrl;
        private readonly IWebProxy proxy;

        protected ServiceBase(string baseUrl, IWebProxy proxy)
        {
            this.baseUrl = baseUrl;
            this.proxy = proxy;
        }

        /// <summary>The server behind the base URL, reached directly or through the proxy.</summary>
        protected SdsServer server()
        {
            Uri uri;
            if (!Uri.TryCreate(baseUrl, UriKind.Absolute, out uri))
            {
                throw new HttpRequestException("Invalid request URI: '" + baseUrl + "'");
            }
            Uri via = proxy == null ? uri : (proxy.GetProxy(uri) ?? uri);
            if (!uri.IsLoopback || !via.IsLoopback)
            {
                throw new HttpRequestException("No connection could be made to " + via.Host);
            }
            return SdsServer.Instance;
        }

        /// <summary>Scheme and host of the server, under which its share links lie.</summary>
        protected string origin { get { return new Uri(baseUrl).GetLeftPart(UriPartial.Authority); } }
    }

    /// <summary>
    /// Like the listings, the sign-in calls answer once the caller's message loop has run, as a
    /// network answer does: a caller that blocks that loop while it waits for a login never gets it.
    /// </summary>
    public class Authentication : ServiceBase
    {
        public Authentication(string baseUrl) : base(baseUrl, null) { }
        public Authentication(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }

        public async Task<bool> IsServiceReachable()
        {
            await Task.Yield();
            return server() != null;
        }

        public async Task<AuthInitResources> GetAuthenticationResources()
        {
            await Task.Yield();
            return new AuthInitResources { AuthTypes = server().authTypes() };
        }

        public async Task<string> GetAuthenticationToken(string login, string password, string language, string authType, string token)
        {
            await Task.Yield();
            return server().login(login, password, authType, token);
        }
    }

    public class Nodes : ServiceBase
    {
        public Nodes(string baseUrl) : base(baseUrl, null) { }
        public Nodes(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }

        /// <summary>
        /// A listing answers once the caller's message loop has run, as a network answer does; the
        /// choosers close themselves on an error answer, which must come after they are shown.
        /// </summary>
        public async Task<BaseList<Node>> GetNodes(string token, int depthLevel, int parentId, string filter, string sort, Range range)
        {
            await Task.Yield();
            return server().listNodes(token, "", depthLevel, parentId, filter, sort);
        }

        public async Task<BaseList<Node>> SearchNodes(string token, string searchString, int depthLevel, int parentId, string filter, string sort, Range range)
        {
            await Task.Yield();
            return server().listNodes(token, searchString, depthLevel, parentId, filter, sort);
        }
    }

    public class NodesFiles : ServiceBase
    {
        private readonly CancellationToken cancellationToken;

        public NodesFiles(string baseUrl) : this(baseUrl, CancellationToken.None, null) { }
        public NodesFiles(string baseUrl, IWebProxy proxy) : this(baseUrl, CancellationToken.None, proxy) { }
        public NodesFiles(string baseUrl, CancellationToken cancellationToken) : this(baseUrl, cancellationToken, null) { }

        public NodesFiles(string baseUrl, CancellationToken cancellationToken, IWebProxy proxy) : base(baseUrl, proxy)
        {
            this.cancellationToken = cancellationToken;
        }

        public async Task<Node> GetFile(string token, int fileId)
        {
            return server().getNode(token, fileId);
        }

        /// <summary>
        /// Sends the stream in chunks, reporting the share sent in percent and yielding between
        /// chunks; the upload stops when the cancellation token is set.
        /// </summary>
        public async Task<Node> UploadFileWithProgress(string token, int parentId, string name, Classification classification, Stream stream, IProgress<float> progress,
            long length, string notes, Expiration expiration, DateTime? timestampCreation, DateTime? timestampModification, string resolutionStrategy)
        {
            SdsServer target = server();
            target.checkUpload(token, parentId, name, length);
            var content = new MemoryStream();
            var chunk = new byte[64 * 1024];
            int read;
            while ((read = stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();
                content.Write(chunk, 0, read);
                progress?.Report(length > 0 ? content.Length * 100f / length : 100f);
                await Task.Yield();
            }
            cancellationToken.ThrowIfCancellationRequested();
            DateTime? expireAt = expiration != null && expiration.enableExpiration ? expiration.ExpireAt : null;
            return target.storeFile(token, parentId, name, classification, content.ToArray(), expireAt);
        }
    }

    public class NodesFolders : ServiceBase
    {
        public NodesFolders(string baseUrl) : base(baseUrl, null) { }
        public NodesFolders(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }

        public async Task<FolderData> CreateFolder(string token, int parentId, string name)
        {
            return server().createFolder(token, parentId, name);
        }
    }

    public class NodesRooms : ServiceBase
    {
        public NodesRooms(string baseUrl) : base(baseUrl, null) { }
        public NodesRooms(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }
    }

    public class Resources : ServiceBase
    {
        public Resources(string baseUrl) : base(baseUrl, null) { }
        public Resources(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }
    }

    public class Shares : ServiceBase
    {
        public Shares(string baseUrl) : base(baseUrl, null) { }
        public Shares(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }

        public async Task<DownloadShare> CreateDownloadShare(string token, int nodeId, bool notifyCreator, bool sendMail, string mailRecipients, string mailSubject, string mailBody,
            Expiration expiration, string password, int? maxDownloads)
        {
            return server().createDownloadShare(token, origin, nodeId, notifyCreator, expiration, password, maxDownloads);
        }

        public async Task<UploadShare> CreateUploadShare(string token, int targetId, string name, long? maxSlots, long? maxSize, bool notifyCreator, bool sendMail,
            string mailRecipients, string mailSubject, string mailBody, Expiration expiration, string notes, string password, int? filesExpiryPeriod)
        {
            return server().createUploadShare(token, origin, targetId, name, maxSlots, maxSize, notifyCreator, expiration, notes, password);
        }
    }

    public class Configuration : ServiceBase
    {
        public Configuration(string baseUrl) : base(baseUrl, null) { }
        public Configuration(string baseUrl, IWebProxy proxy) : base(baseUrl, proxy) { }

        public async Task<Dictionary<string, string>> GetSystemSettings(string token)
        {
            return server().systemSettings(token);
        }

        /// <summary>Any authenticated call keeps the session alive; this one is the cheapest.</summary>
        public async Task<Dictionary<string, string>> GetAuthSettings(string token)
        {
            SdsServer target = server();
            target.session(token);
            return target.authTypes();
        }
    }
#pragma warning restore CS1998
}
