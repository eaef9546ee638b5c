// Stand-in for the models of the Secure Data Space client library (SSP.SecureDataSpace.Client.Models),
// written from the add-in's calls: only the members it reads and writes.
using System;
using System.Collections.Generic;

namespace SSP.SecureDataSpace.Client.Models
{
    public enum Classification { PUBLIC = 1, INTERNAL = 2, CONFIDENTIAL = 3, SECRET = 4 }

    public class Range
    {
        public int Total { get; set; }
    }

    public class BaseList<T>
    {
        public Range Range { get; set; }
        public IEnumerable<T> Items { get; set; }
    }

    public class NodePermissions
    {
        public bool Create { get; set; }
        public bool? ManageDownloadShare { get; set; }
        public bool? ManageUploadShare { get; set; }
    }

    public class Node
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>room, folder or file</summary>
        public string Type { get; set; }
        public NodePermissions Permissions { get; set; }
        public bool? IsEncrypted { get; set; }
        public Classification? Classification { get; set; }
        public int? AmountOfChildren { get; set; }
        public IEnumerable<Node> Children { get; set; }
        public DateTime? ExpireAt { get; set; }
    }

    public class FolderData
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Expiration
    {
        public bool enableExpiration { get; set; }
        public DateTime? ExpireAt { get; set; }
    }

    public class DownloadShare
    {
        public string ShareLink { get; set; }
    }

    public class UploadShare
    {
        public string Name { get; set; }
        public long? MaxSlots { get; set; }
        public long? MaxSize { get; set; }
        public bool NotifyCreator { get; set; }
        public DateTime? ExpireAt { get; set; }
        public string ShareLink { get; set; }
    }

    /// <summary>The offered authentication methods, keyed by their number ("1" = "sql").</summary>
    public class AuthInitResources
    {
        public Dictionary<string, string> AuthTypes { get; set; }
    }
}

namespace SSP.SecureDataSpace.Client.Exceptions
{
    /// <summary>An error answer of the server: status code, error code and debug info.</summary>
    public class BadRequestException : Exception
    {
        public BadRequestException(int httpStatusCode, string errorCode, string debugInfo)
            : base("HTTP " + httpStatusCode + " (" + errorCode + "): " + debugInfo)
        {
            HttpStatusCode = httpStatusCode;
            ErrorCode = errorCode;
            DebugInfo = debugInfo;
        }

        public int HttpStatusCode { get; }
        public string ErrorCode { get; }
        public string DebugInfo { get; }
    }

    /// <summary>HTTP 507: a room, the customer or the disk has no room left.</summary>
    public class InsufficientStorageException : BadRequestException
    {
        public InsufficientStorageException(string errorCode, string debugInfo) : base(507, errorCode, debugInfo) { }
    }

    /// <summary>The server refuses a node name.</summary>
    public class InvalidNameException : Exception
    {
        public InvalidNameException(string name) : base("Invalid node name: " + name) { }
    }
}
