// In-process stand-in of the Secure Data Space server, behind the client library stand-in. It does
// the server's work on its own data: users and sign-in, tokens, rooms, folders and files with their
// bytes, permissions, favourites, classification, expiry, download and upload shares with their
// links, system settings, and the error answers the add-in maps. Its starting data is ServerData.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SSP.SecureDataSpace.Client.Exceptions;
using SSP.SecureDataSpace.Client.Models;

namespace SecureDataSpaceStandIn
{
    public class SdsServer
    {
        private static readonly object sync = new object();
        private static SdsServer instance;

        /// <summary>A session that is not used for this long ends; the add-in's keep-alive call prevents it.</summary>
        public static readonly TimeSpan SessionTimeout = TimeSpan.FromHours(1);

        private class User
        {
            public string Login, Password, Method, RadiusToken;
            public bool Locked, EulaOpen;
        }

        private class Session
        {
            public User User;
            public DateTime LastUse;
        }

        private class Entry
        {
            public int Id, ParentId;
            public string Name, Type;
            public bool? Create, ManageDownloadShare, ManageUploadShare;
            public bool Encrypted, Favorite;
            public Classification? Classification;
            public long? Quota;
            public byte[] Content;
            public DateTime? ExpireAt;
        }

        internal class Share
        {
            public int NodeId;
            public bool IsUpload, NotifyCreator;
            public string Name, Link, Password, Notes;
            public DateTime? ExpireAt;
            public long? MaxDownloadsOrSlots, MaxSize;
        }

        internal readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private readonly Dictionary<string, string> offeredAuthTypes = new Dictionary<string, string>();
        private readonly List<User> users = new List<User>();
        private readonly Dictionary<int, Entry> nodes = new Dictionary<int, Entry>();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        internal readonly List<Share> shares = new List<Share>();
        private int lastId;

        public static SdsServer Instance
        {
            get { lock (sync) { return instance ?? (instance = new SdsServer(DataFile)); } }
        }

        public static string DataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml"); }
        }

        /// <summary>Starts the server afresh from its data file.</summary>
        public static void Reset()
        {
            // Reset rebuilds the server from the data file alone, so every session, upload, folder
            // and share made since the last start is lost and every user must sign in again; a
            // real server keeps this state on its side.
            lock (sync) { instance = new SdsServer(DataFile); }
        }

        private SdsServer(string dataFile)
        {
            XElement root = XElement.Load(dataFile);
            foreach (XElement s in root.Element("settings").Elements())
                settings[(string)s.Attribute("key")] = (string)s.Attribute("value");
            foreach (XElement a in root.Element("authTypes").Elements())
                offeredAuthTypes[(string)a.Attribute("key")] = (string)a.Attribute("name");
            foreach (XElement u in root.Element("users").Elements())
                users.Add(new User
                {
                    Login = (string)u.Attribute("login"),
                    Password = (string)u.Attribute("password"),
                    Method = (string)u.Attribute("method"),
                    RadiusToken = (string)u.Attribute("token"),
                    Locked = (bool?)u.Attribute("locked") ?? false,
                    EulaOpen = (bool?)u.Attribute("eulaOpen") ?? false
                });
            addNodes(root.Element("nodes"), 0);
        }

        private void addNodes(XElement parent, int parentId)
        {
            foreach (XElement n in parent.Elements())
            {
                var entry = new Entry
                {
                    Id = ++lastId,
                    ParentId = parentId,
                    Name = (string)n.Attribute("name"),
                    Type = n.Name.LocalName,
                    Create = (bool?)n.Attribute("create"),
                    ManageDownloadShare = (bool?)n.Attribute("downloadShare"),
                    ManageUploadShare = (bool?)n.Attribute("uploadShare"),
                    Encrypted = (bool?)n.Attribute("encrypted") ?? false,
                    Favorite = (bool?)n.Attribute("favorite") ?? false,
                    Classification = (Classification?)(int?)n.Attribute("classification"),
                    Quota = (long?)n.Attribute("quota"),
                    Content = n.Name.LocalName == "file" ? System.Text.Encoding.UTF8.GetBytes(n.Value) : null
                };
                nodes[entry.Id] = entry;
                addNodes(n, entry.Id);
            }
        }

        private static BadRequestException error(int status, string errorCode, string debugInfo)
        {
            return new BadRequestException(status, errorCode, debugInfo);
        }

        internal Dictionary<string, string> authTypes()
        {
            lock (sync) { return new Dictionary<string, string>(offeredAuthTypes); }
        }

        internal string login(string login, string password, string authType, string token)
        {
            lock (sync)
            {
                if (authType == null || !offeredAuthTypes.ContainsValue(authType))
                    throw error(400, "-10002", "Authentication method not offered: " + authType);
                User user = users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
                if (user == null || user.Password != password || user.Method != authType || (authType == "radius" && user.RadiusToken != token))
                    throw error(401, "-10006", "Bad credentials");
                if (user.Locked)
                    throw error(423, "-10007", "User is locked");
                string newToken = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
                sessions[newToken] = new Session { User = user, LastUse = DateTime.UtcNow };
                return newToken;
            }
        }

        /// <summary>Checks the token of a call and keeps its session alive.</summary>
        internal void session(string token)
        {
            lock (sync)
            {
                Session s;
                if (token == null || !sessions.TryGetValue(token, out s) || DateTime.UtcNow - s.LastUse > SessionTimeout)
                {
                    if (token != null) sessions.Remove(token);
                    throw error(401, "-10006", "Unauthorized");
                }
                s.LastUse = DateTime.UtcNow;
            }
        }

        internal Dictionary<string, string> systemSettings(string token)
        {
            session(token);
            lock (sync) { return new Dictionary<string, string>(settings); }
        }

        private Entry entry(int id)
        {
            Entry e;
            if (!nodes.TryGetValue(id, out e)) throw error(404, "-41000", "Node not found");
            return e;
        }

        /// <summary>A permission set on a node holds for its subtree; unset everywhere means allowed.</summary>
        private bool permitted(Entry e, Func<Entry, bool?> permission)
        {
            for (Entry at = e; at != null; at = at.ParentId == 0 ? null : nodes[at.ParentId])
            {
                bool? value = permission(at);
                if (value.HasValue) return value.Value;
            }
            return true;
        }

        private Node toNode(Entry e)
        {
            return new Node
            {
                Id = e.Id,
                Name = e.Name,
                Type = e.Type,
                IsEncrypted = e.Encrypted,
                Classification = e.Classification,
                ExpireAt = e.ExpireAt,
                AmountOfChildren = nodes.Values.Count(c => c.ParentId == e.Id),
                Permissions = new NodePermissions
                {
                    Create = permitted(e, x => x.Create),
                    ManageDownloadShare = permitted(e, x => x.ManageDownloadShare),
                    ManageUploadShare = permitted(e, x => x.ManageUploadShare)
                }
            };
        }

        /// <summary>
        /// Nodes below parentId down to depthLevel levels (-1: all), matching the search string and the
        /// filter ("field:eq:value[:value]" conditions joined by "|" on type and isFavorite), sorted
        /// by "name:asc|desc" or else rooms, folders, files by name.
        /// </summary>
        internal BaseList<Node> listNodes(string token, string searchString, int depthLevel, int parentId, string filter, string sort)
        {
            session(token);
            lock (sync)
            {
                if (sessions[token].User.EulaOpen)
                    throw error(412, "-10103", "The license agreement must be accepted first");
                if (parentId != 0) entry(parentId);
                var found = new List<Entry>();
                collect(parentId, depthLevel, found);
                IEnumerable<Entry> result = found.Where(e => string.IsNullOrEmpty(searchString) || searchString == "*"
                    || e.Name.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0);
                foreach (string condition in (filter ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = condition.Split(':');
                    if (parts.Length < 3 || parts[1] != "eq")
                        throw error(400, "-40002", "Invalid filter: " + condition);
                    string[] values = parts.Skip(2).ToArray();
                    if (parts[0] == "type") result = result.Where(e => values.Contains(e.Type)).ToList();
                    else if (parts[0] == "isFavorite") result = result.Where(e => values.Contains(e.Favorite ? "true" : "false")).ToList();
                    else throw error(400, "-40002", "Invalid filter: " + condition);
                }
                string[] typeOrder = { "room", "folder", "file" };
                if (sort == "name:asc") result = result.OrderBy(e => e.Name, StringComparer.OrdinalIgnoreCase);
                else if (sort == "name:desc") result = result.OrderByDescending(e => e.Name, StringComparer.OrdinalIgnoreCase);
                else result = result.OrderBy(e => Array.IndexOf(typeOrder, e.Type)).ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase);
                List<Node> items = result.Select(toNode).ToList();
                return new BaseList<Node> { Items = items, Range = new Range { Total = items.Count } };
            }
        }

        private void collect(int parentId, int depthLevel, List<Entry> found)
        {
            foreach (Entry child in nodes.Values.Where(e => e.ParentId == parentId))
            {
                found.Add(child);
                if (depthLevel < 0 || depthLevel > 1) collect(child.Id, depthLevel - 1, found);
            }
        }

        internal Node getNode(string token, int id)
        {
            session(token);
            lock (sync) { return toNode(entry(id)); }
        }

        private Entry container(int parentId, Func<Entry, bool?> permission)
        {
            Entry parent = entry(parentId);
            if (parent.Type == "file") throw error(400, "-40001", "Target is not a room or folder");
            if (!permitted(parent, permission)) throw error(403, "-40003", "Forbidden");
            return parent;
        }

        private void checkFreeName(int parentId, string name)
        {
            if (nodes.Values.Any(e => e.ParentId == parentId && string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw error(409, "-40010", "A node with this name already exists");
        }

        private Entry roomOf(Entry e)
        {
            while (e.Type != "room" && e.ParentId != 0) e = nodes[e.ParentId];
            return e;
        }

        private long usedBytes(int id)
        {
            return nodes.Values.Where(e => e.ParentId == id).Sum(e => (e.Content == null ? 0 : e.Content.LongLength) + usedBytes(e.Id));
        }

        /// <summary>What the server checks before it takes a file: permission, free name, room quota.</summary>
        internal void checkUpload(string token, int parentId, string name, long length)
        {
            session(token);
            lock (sync)
            {
                Entry parent = container(parentId, e => e.Create);
                checkFreeName(parentId, name);
                Entry room = roomOf(parent);
                if (room.Quota.HasValue && usedBytes(room.Id) + length > room.Quota.Value)
                    throw new InsufficientStorageException("-40200", "Room quota exceeded");
            }
        }

        internal Node storeFile(string token, int parentId, string name, Classification classification, byte[] content, DateTime? expireAt)
        {
            checkUpload(token, parentId, name, content.LongLength);
            lock (sync)
            {
                var file = new Entry { Id = ++lastId, ParentId = parentId, Name = name, Type = "file", Classification = classification, Content = content, ExpireAt = expireAt };
                nodes[file.Id] = file;
                return toNode(file);
            }
        }

        internal byte[] fileContent(int id)
        {
            lock (sync) { return entry(id).Content; }
        }

        internal FolderData createFolder(string token, int parentId, string name)
        {
            session(token);
            lock (sync)
            {
                if (string.IsNullOrWhiteSpace(name) || name == "." || name == ".." || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
                    throw new InvalidNameException(name);
                container(parentId, e => e.Create);
                checkFreeName(parentId, name);
                var folder = new Entry { Id = ++lastId, ParentId = parentId, Name = name, Type = "folder" };
                nodes[folder.Id] = folder;
                return new FolderData { Id = folder.Id, Name = name };
            }
        }

        /// <summary>The server's own password policy, weak or strict by its system setting.</summary>
        private void checkPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) return;
            bool weak = settings.ContainsKey("allow_system_global_weak_password") && settings["allow_system_global_weak_password"] == "true";
            bool secure = password.Length >= 8 && !password.Any(char.IsWhiteSpace) && password.Any(char.IsDigit) && password.Any(char.IsLetter)
                && (weak || (password.Any(char.IsUpper) && password.Any(char.IsLower) && password.Any(c => !char.IsLetterOrDigit(c))));
            if (!secure) throw error(400, "-80009", "Password is not secure");
        }

        private static string newKey()
        {
            var bytes = new byte[12];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            return Regex.Replace(Convert.ToBase64String(bytes), "[+/=]", "x");
        }

        private static DateTime? expiry(Expiration expiration)
        {
            return expiration != null && expiration.enableExpiration ? expiration.ExpireAt : null;
        }

        internal DownloadShare createDownloadShare(string token, string origin, int nodeId, bool notifyCreator, Expiration expiration, string password, int? maxDownloads)
        {
            session(token);
            lock (sync)
            {
                Entry node = entry(nodeId);
                if (!permitted(node, e => e.ManageDownloadShare)) throw error(403, "-40003", "Forbidden");
                checkPassword(password);
                var share = new Share
                {
                    NodeId = nodeId, NotifyCreator = notifyCreator, Name = node.Name, Password = password, ExpireAt = expiry(expiration),
                    MaxDownloadsOrSlots = maxDownloads, Link = origin + "/public/download-shares/" + newKey()
                };
                shares.Add(share);
                return new DownloadShare { ShareLink = share.Link };
            }
        }

        internal UploadShare createUploadShare(string token, string origin, int targetId, string name, long? maxSlots, long? maxSize, bool notifyCreator,
            Expiration expiration, string notes, string password)
        {
            session(token);
            lock (sync)
            {
                container(targetId, e => e.ManageUploadShare);
                if (string.IsNullOrEmpty(name)) throw error(400, "-40001", "Name is required");
                checkPassword(password);
                var share = new Share
                {
                    NodeId = targetId, IsUpload = true, NotifyCreator = notifyCreator, Name = name, Password = password, Notes = notes,
                    ExpireAt = expiry(expiration), MaxDownloadsOrSlots = maxSlots, MaxSize = maxSize,
                    Link = origin + "/public/upload-shares/" + newKey()
                };
                shares.Add(share);
                return new UploadShare
                {
                    Name = name, MaxSlots = maxSlots, MaxSize = maxSize,
                    NotifyCreator = notifyCreator, ExpireAt = share.ExpireAt, ShareLink = share.Link
                };
            }
        }
    }
}
