#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AudioConnect.Ipc.Messages {

  /// <summary>Holder for reflection information generated from audioconnect/messages/ipc_messages.proto</summary>
  public static partial class IpcMessagesReflection {
    #region Descriptor
    /// <summary>
    /// Assigned exactly once, in the static constructor, and never written again. The runtime runs
    /// that constructor before any static member is first touched, so outside code never sees this
    /// field null. If building the descriptor throws, the type fails to initialize, and every later
    /// access raises TypeInitializationException instead of returning a partial value.
    /// </summary>
    private static global::Google.Protobuf.Reflection.FileDescriptor descriptor;

    /// <summary>
    /// Entry point for reflection over the IPC messages, such as listing message types or looking
    /// up fields by name. The first read triggers the static constructor. That constructor in turn
    /// reads AudioConnect.Network.MessagesReflection.Descriptor, so the dependency file is always
    /// built before this one.
    /// </summary>
    public static global::Google.Protobuf.Reflection.FileDescriptor Descriptor {
      // No locking is needed here, because the runtime already serializes static construction.
      // Threads that race on the first access block until the descriptor is stored, then all read
      // the same instance.
      get { return descriptor; }
    }

    /// <summary>
    /// Order matters: the bytes must be fully decoded before FromGeneratedCode parses them and
    /// cross-links them with the dependency descriptor. The type table must also be complete at
    /// that moment, because matching is done while the descriptor is built, not lazily later.
    /// </summary>
    static IpcMessagesReflection() {
      // The pieces are concatenated with no separator, so together they must form one valid base64
      // text. Splitting, reflowing or trimming a piece would corrupt the data, and
      // FromBase64String would throw FormatException or yield bytes that fail to parse. The
      // content is treated as opaque here: it should only be replaced as a whole whenever the
      // message definitions change.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihhdWRpb2Nvbm5lY3QvbWVzc2FnZXMvaXBjX21lc3NhZ2VzLnByb3RvEhlh",
            "dWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzGhthdWRpb2Nvbm5lY3QvbWVzc2Fn",
            "ZXMucHJvdG8igQUKEUlwY0JhY2tlbmRNZXNzYWdlEl0KFmJhY2tlbmRfcmVh",
            "ZHlfcmVzcG9uc2UYASABKAsyOy5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2Vz",
            "LklwY0lzQmFja2VuZFJlYWR5UmVzcG9uc2VNZXNzYWdlSAASTAoOc291cmNl",
            "X2RldmljZXMYAiABKAsyMi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y1NvdXJjZURldmljZXNNZXNzYWdlSAASSAoMbmV0d29ya19pbmZvGAMgASgL",
            "MjAuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNOZXR3b3JrSW5mb01l",
            "c3NhZ2VIABJfChh3aW5kb3dzX3N0YXJ0dXBfcmVzcG9uc2UYBCABKAsyOy5h",
            "dWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklwY1dpbmRvd3NTdGFydHVwUmVz",
            "cG9uc2VNZXNzYWdlSAASZwocY2FwdHVyZV9zdWNjZXNzZnVsbHlfc3RhcnRl",
            "ZBgFIAEoCzI/LmF1ZGlvY29ubmVjdC5pcGMubWVzc2FnZXMuSXBjQ2FwdHVy",
            "ZVN1Y2Nlc3NmdWxseVN0YXJ0ZWRNZXNzYWdlSAASSgoNY2FwdHVyZV9lcnJv",
            "chgGIAEoCzIxLmF1ZGlvY29ubmVjdC5pcGMubWVzc2FnZXMuSXBjQ2FwdHVy",
            "ZUVycm9yTWVzc2FnZUgAElQKFnF1ZXJ5X2RyaXZlcnNfcmVzcG9uc2UYByAB",
            "KAsyMi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklwY1F1ZXJ5RHJpdmVy",
            "c1Jlc3BvbnNlSABCCQoHbWVzc2FnZSLLBwoNSXBjSnZtTWVzc2FnZRJKCg1z",
            "dGFydF9jYXB0dXJlGAEgASgLMjEuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdl",
            "cy5JcGNTdGFydENhcHR1cmVNZXNzYWdlSAASSAoMc3RvcF9jYXB0dXJlGAIg",
            "ASgLMjAuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNTdG9wQ2FwdHVy",
            "ZU1lc3NhZ2VIABJbChViYWNrZW5kX3JlYWR5X3JlcXVlc3QYAyABKAsyOi5h",
            "dWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklwY0lzQmFja2VuZFJlYWR5UmVx",
            "dWVzdE1lc3NhZ2VIABIzCgptZWRpYV9rZXlzGAQgASgLMh0uYXVkaW9jb25u",
            "ZWN0Lk1lZGlhS2V5TWVzc2FnZUgAEl0KF3dpbmRvd3Nfc3RhcnR1cF9yZXF1",
            "ZXN0GAUgASgLMjouYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNXaW5k",
            "b3dzU3RhcnR1cFJlcXVlc3RNZXNzYWdlSAASXQoXZGlzYWJsZV93aW5kb3dz",
            "X3N0YXJ0dXAYBiABKAsyOi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y0Rpc2FibGVXaW5kb3dzU3RhcnR1cE1lc3NhZ2VIABJbChZlbmFibGVfd2lu",
            "ZG93c19zdGFydHVwGAcgASgLMjkuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdl",
            "cy5JcGNFbmFibGVXaW5kb3dzU3RhcnR1cE1lc3NhZ2VIABJbChZlbmFibGVf",
            "ZXJyb3JfcmVwb3J0aW5nGAggASgLMjkuYXVkaW9jb25uZWN0LmlwYy5tZXNz",
            "YWdlcy5JcGNFbmFibGVFcnJvclJlcG9ydGluZ01lc3NhZ2VIABJcChdkaXNh",
            "YmxlX2Vycm9yX3JlcG9ydGluZxgJIAEoCzI5LmF1ZGlvY29ubmVjdC5pcGMu",
            "bWVzc2FnZXMuSXBjRGlzYWJsZUVycm9yUmVwb3J0ZXJNZXNzYWdlSAASUgoV",
            "cXVlcnlfZHJpdmVyc19yZXF1ZXN0GAogASgLMjEuYXVkaW9jb25uZWN0Lmlw",
            "Yy5tZXNzYWdlcy5JcGNRdWVyeURyaXZlcnNSZXF1ZXN0SAASXQoXY2hhbmdl",
            "X3Byb2Nlc3NfcHJpb3JpdHkYCyABKAsyOi5hdWRpb2Nvbm5lY3QuaXBjLm1l",
            "c3NhZ2VzLklwY0NoYW5nZVByb2Nlc3NQcmlvcml0eU1lc3NhZ2VIAEIJCgdt",
            "ZXNzYWdlIoYCChZJcGNTdGFydENhcHR1cmVNZXNzYWdlEhEKCWRldmljZV9p",
            "ZBgBIAEoCRJVCg10YXJnZXRfZm9ybWF0GAIgASgLMj4uYXVkaW9jb25uZWN0",
            "LmlwYy5tZXNzYWdlcy5JcGNTdGFydENhcHR1cmVNZXNzYWdlLlRhcmdldEZv",
            "cm1hdBIaChJldmVudF9zeW5jX2VuYWJsZWQYAyABKAgSHAoUcGxheV9zaWxl",
            "bmNlX2VuYWJsZWQYBCABKAgaSAoMVGFyZ2V0Rm9ybWF0EhMKC3NhbXBsZV9y",
            "YXRlGAEgASgFEhUKDWNoYW5uZWxfY291bnQYAiABKAUSDAoEYml0cxgDIAEo",
            "BSIXChVJcGNTdG9wQ2FwdHVyZU1lc3NhZ2UiIQofSXBjSXNCYWNrZW5kUmVh",
            "ZHlSZXF1ZXN0TWVzc2FnZSIiCiBJcGNJc0JhY2tlbmRSZWFkeVJlc3BvbnNl",
            "TWVzc2FnZSJWCiBJcGNXaW5kb3dzU3RhcnR1cFJlc3BvbnNlTWVzc2FnZRIT",
            "Cgtpc19zdGFydGluZxgBIAEoCBIdChVpc19zdGFydGluZ19taW5pbWl6ZWQY",
            "AiABKAgiLwofSXBjV2luZG93c1N0YXJ0dXBSZXF1ZXN0TWVzc2FnZRIMCgRw",
            "YXRoGAEgASgJIi8KH0lwY0Rpc2FibGVXaW5kb3dzU3RhcnR1cE1lc3NhZ2US",
            "DAoEcGF0aBgBIAEoCSJHCh5JcGNFbmFibGVXaW5kb3dzU3RhcnR1cE1lc3Nh",
            "Z2USDAoEcGF0aBgBIAEoCRIXCg9zdGFydF9taW5pbWl6ZWQYAiABKAgiTQoe",
            "SXBjRW5hYmxlRXJyb3JSZXBvcnRpbmdNZXNzYWdlEhYKDnJhbmRvbV91c2Vy",
            "X2lkGAEgASgJEhMKC2FwcF92ZXJzaW9uGAIgASgJIiAKHklwY0Rpc2FibGVF",
            "cnJvclJlcG9ydGVyTWVzc2FnZSImCiRJcGNDYXB0dXJlU3VjY2Vzc2Z1bGx5",
            "U3RhcnRlZE1lc3NhZ2UiewoWSXBjQ2FwdHVyZUVycm9yTWVzc2FnZRJMChRl",
            "eGNlcHRpb25fYW5kX2NhdXNlcxgBIAMoCzIuLmF1ZGlvY29ubmVjdC5pcGMu",
            "bWVzc2FnZXMuSXBjQ2FwdHVyZUV4Y2VwdGlvbhITCgtzdGFja190cmFjZRgC",
            "IAEoCSIYChZJcGNRdWVyeURyaXZlcnNSZXF1ZXN0It8BChdJcGNRdWVyeURy",
            "aXZlcnNSZXNwb25zZRISCgVlcnJvchgBIAEoCUgAiAEBEj4KC3ZpcnR1YWxf",
            "bWljGAIgASgLMiQuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNEcml2",
            "ZXJIAYgBARJCCg92aXJ0dWFsX3NwZWFrZXIYAyABKAsyJC5hdWRpb2Nvbm5l",
            "Y3QuaXBjLm1lc3NhZ2VzLklwY0RyaXZlckgCiAEBQggKBl9lcnJvckIOCgxf",
            "dmlydHVhbF9taWNCEgoQX3ZpcnR1YWxfc3BlYWtlciIcCglJcGNEcml2ZXIS",
            "DwoHdmVyc2lvbhgBIAEoCSJQChVJcGNOZXR3b3JrSW5mb01lc3NhZ2USGwoT",
            "YnJvYWRjYXN0X2FkZHJlc3NlcxgBIAMoCRIaChJsb2NhbF9pcF9hZGRyZXNz",
            "ZXMYAiADKAkiXQoXSXBjU291cmNlRGV2aWNlc01lc3NhZ2USQgoOc291cmNl",
            "X2RldmljZXMYASADKAsyKi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y1NvdXJjZURldmljZSI+Ch9JcGNDaGFuZ2VQcm9jZXNzUHJpb3JpdHlNZXNz",
            "YWdlEhsKE3Nob3VsZF9iZV9pbmNyZWFzZWQYASABKAgigwIKD0lwY1NvdXJj",
            "ZURldmljZRIKCgJpZBgBIAEoCRJDCgR0eXBlGAIgASgOMjUuYXVkaW9jb25u",
            "ZWN0LmlwYy5tZXNzYWdlcy5JcGNTb3VyY2VEZXZpY2UuRGV2aWNlVHlwZRIM",
            "CgRuYW1lGAMgASgJEhIKCmlzX2RlZmF1bHQYBCABKAgSGAoLc2FtcGxlX3Jh",
            "dGUYBSABKAVIAIgBARIaCg1jaGFubmVsX2NvdW50GAYgASgFSAGIAQEiJQoK",
            "RGV2aWNlVHlwZRIKCgZSRU5ERVIQABILCgdDQVBUVVJFEAFCDgoMX3NhbXBs",
            "ZV9yYXRlQhAKDl9jaGFubmVsX2NvdW50ImAKE0lwY0NhcHR1cmVFeGNlcHRp",
            "b24SEQoJY2xhc3NOYW1lGAEgASgJEhQKDGVycm9yTWVzc2FnZRgCIAEoCRIU",
            "CgdoUmVzdWx0GAMgASgJSACIAQFCCgoIX2hSZXN1bHRCWwotY29tLmF6ZWZz",
            "dy5hdWRpb2Nvbm5lY3QuZGVza3RvcC5pcGMuZ2VuZXJhdGVkQglUeXBlUHJv",
            "dG9QAaABAaoCGUF1ZGlvQ29ubmVjdC5JcGMuTWVzc2FnZXNiBnByb3RvMw=="));
      // FromGeneratedCode pairs the array of type infos with the serialized message definitions by
      // position, and within each entry pairs property names with fields in declaration order.
      // Reordering entries or names therefore binds the wrong C# members. In each entry the
      // arguments are: type, parser, property names, oneof names, nested enums, extensions, and
      // nested message infos. For example, IpcBackendMessage lists seven properties and one oneof
      // named "Message", so at most one of those seven fields is set at a time.
      // IpcQueryDriversResponse, IpcSourceDevice and IpcCaptureException name each of their listed
      // fields as its own oneof, so an unset value can be told apart from zero or empty.
      // IpcSourceDevice also registers its nested DeviceType enum, and IpcStartCaptureMessage
      // registers its nested TargetFormat message, which has SampleRate, ChannelCount and Bits.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::AudioConnect.Network.MessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcBackendMessage), global::AudioConnect.Ipc.Messages.IpcBackendMessage.Parser, new[]{ "BackendReadyResponse", "SourceDevices", "NetworkInfo", "WindowsStartupResponse", "CaptureSuccessfullyStarted", "CaptureError", "QueryDriversResponse" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcJvmMessage), global::AudioConnect.Ipc.Messages.IpcJvmMessage.Parser, new[]{ "StartCapture", "StopCapture", "BackendReadyRequest", "MediaKeys", "WindowsStartupRequest", "DisableWindowsStartup", "EnableWindowsStartup", "EnableErrorReporting", "DisableErrorReporting", "QueryDriversRequest", "ChangeProcessPriority" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcStartCaptureMessage), global::AudioConnect.Ipc.Messages.IpcStartCaptureMessage.Parser, new[]{ "DeviceId", "TargetFormat", "EventSyncEnabled", "PlaySilenceEnabled" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcStartCaptureMessage.Types.TargetFormat), global::AudioConnect.Ipc.Messages.IpcStartCaptureMessage.Types.TargetFormat.Parser, new[]{ "SampleRate", "ChannelCount", "Bits" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcStopCaptureMessage), global::AudioConnect.Ipc.Messages.IpcStopCaptureMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcIsBackendReadyRequestMessage), global::AudioConnect.Ipc.Messages.IpcIsBackendReadyRequestMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcIsBackendReadyResponseMessage), global::AudioConnect.Ipc.Messages.IpcIsBackendReadyResponseMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcWindowsStartupResponseMessage), global::AudioConnect.Ipc.Messages.IpcWindowsStartupResponseMessage.Parser, new[]{ "IsStarting", "IsStartingMinimized" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcWindowsStartupRequestMessage), global::AudioConnect.Ipc.Messages.IpcWindowsStartupRequestMessage.Parser, new[]{ "Path" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDisableWindowsStartupMessage), global::AudioConnect.Ipc.Messages.IpcDisableWindowsStartupMessage.Parser, new[]{ "Path" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcEnableWindowsStartupMessage), global::AudioConnect.Ipc.Messages.IpcEnableWindowsStartupMessage.Parser, new[]{ "Path", "StartMinimized" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcEnableErrorReportingMessage), global::AudioConnect.Ipc.Messages.IpcEnableErrorReportingMessage.Parser, new[]{ "RandomUserId", "AppVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDisableErrorReporterMessage), global::AudioConnect.Ipc.Messages.IpcDisableErrorReporterMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcCaptureSuccessfullyStartedMessage), global::AudioConnect.Ipc.Messages.IpcCaptureSuccessfullyStartedMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcCaptureErrorMessage), global::AudioConnect.Ipc.Messages.IpcCaptureErrorMessage.Parser, new[]{ "ExceptionAndCauses", "StackTrace" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcQueryDriversRequest), global::AudioConnect.Ipc.Messages.IpcQueryDriversRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcQueryDriversResponse), global::AudioConnect.Ipc.Messages.IpcQueryDriversResponse.Parser, new[]{ "Error", "VirtualMic", "VirtualSpeaker" }, new[]{ "Error", "VirtualMic", "VirtualSpeaker" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDriver), global::AudioConnect.Ipc.Messages.IpcDriver.Parser, new[]{ "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcNetworkInfoMessage), global::AudioConnect.Ipc.Messages.IpcNetworkInfoMessage.Parser, new[]{ "BroadcastAddresses", "LocalIpAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevicesMessage), global::AudioConnect.Ipc.Messages.IpcSourceDevicesMessage.Parser, new[]{ "SourceDevices" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcChangeProcessPriorityMessage), global::AudioConnect.Ipc.Messages.IpcChangeProcessPriorityMessage.Parser, new[]{ "ShouldBeIncreased" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevice), global::AudioConnect.Ipc.Messages.IpcSourceDevice.Parser, new[]{ "Id", "Type", "Name", "IsDefault", "SampleRate", "ChannelCount" }, new[]{ "SampleRate", "ChannelCount" }, new[]{ typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevice.Types.DeviceType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcCaptureException), global::AudioConnect.Ipc.Messages.IpcCaptureException.Parser, new[]{ "ClassName", "ErrorMessage", "HResult" }, new[]{ "HResult" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
