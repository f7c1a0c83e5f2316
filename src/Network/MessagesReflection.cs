/*
 * Builds the Protocol Buffers file descriptor that describes the network message classes in this
 * namespace, once per process, and exposes it through one static property. The static constructor
 * joins an embedded Base64 text and decodes it into serialized descriptor bytes. It passes those
 * bytes to Google.Protobuf along with the descriptors of the two files this one depends on and a
 * table that links each described message to its C# class, parser and property names.
 * Google.Protobuf reflection features read message metadata through Descriptor, so every such use
 * depends on that constructor finishing without an exception.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AudioConnect.Network {

  /// <summary>Holder for reflection information generated from audioconnect/messages.proto</summary>
  public static partial class MessagesReflection {

    #region Descriptor
    /// <summary>File descriptor for audioconnect/messages.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the value set by the static constructor. C# runs that constructor before the first
      // access to any static member, so under normal initialization this getter never sees the
      // field unset. If the constructor threw, every access here raises
      // TypeInitializationException instead, and callers never receive a partly built descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Written in one place only, the last step of the static constructor, and read only through
    /// the Descriptor getter. It stays null until FromGeneratedCode returns, so a failure during
    /// decoding or building leaves it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain, on first use of this class. The steps must stay in
    /// this order: decode the bytes, resolve the dependency descriptors, then build this descriptor
    /// from both. Reading StreamDataReflection.Descriptor and ConfigReflection.Descriptor in the
    /// argument list forces those classes to initialize first. Those classes therefore must not
    /// need this class's descriptor while they are being built, or one of them would see a null
    /// value.
    /// </summary>
    static MessagesReflection() {
      // Joins the string pieces in their listed order into one Base64 text and decodes it into the
      // serialized file descriptor. The pieces have no meaning on their own, and reordering,
      // dropping or editing any of them changes the resulting bytes. Text that is not valid Base64
      // makes Convert.FromBase64String throw FormatException. That exception reaches callers as
      // TypeInitializationException and leaves the class unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChthdWRpb2Nvbm5lY3QvbWVzc2FnZXMucHJvdG8SDGF1ZGlvY29ubmVjdBoe",
            "YXVkaW9jb25uZWN0L3N0cmVhbV9kYXRhLnByb3RvGhlhdWRpb2Nvbm5lY3Qv",
            "Y29uZmlnLnByb3RvIv8ICgdNZXNzYWdlEkAKEWRpc2Nvbm5lY3RfY2xpZW50",
            "GAEgASgLMiUuYXVkaW9jb25uZWN0LkRpc2Nvbm5lY3RDbGllbnRNZXNzYWdl",
            "EjYKDG11dGVfZGVza3RvcBgCIAEoCzIgLmF1ZGlvY29ubmVjdC5NdXRlRGVz",
            "a3RvcE1lc3NhZ2USOgoOZGVza3RvcF92b2x1bWUYAyABKAsyIi5hdWRpb2Nv",
            "bm5lY3QuRGVza3RvcFZvbHVtZU1lc3NhZ2USMAoJbWVkaWFfa2V5GAQgASgL",
            "Mh0uYXVkaW9jb25uZWN0Lk1lZGlhS2V5TWVzc2FnZRI6Cg5hbmRyb2lkX3Zv",
            "bHVtZRgFIAEoCzIiLmF1ZGlvY29ubmVjdC5BbmRyb2lkVm9sdW1lTWVzc2Fn",
            "ZRJHChVjaGFuZ2VfYW5kcm9pZF92b2x1bWUYBiABKAsyKC5hdWRpb2Nvbm5l",
            "Y3QuQ2hhbmdlQW5kcm9pZFZvbHVtZU1lc3NhZ2USMwoObm90aWNlX21lc3Nh",
            "Z2UYByABKAsyGy5hdWRpb2Nvbm5lY3QuTm90aWNlTWVzc2FnZRJCChZkaXNt",
            "aXNzX25vdGljZV9tZXNzYWdlGAggASgLMiIuYXVkaW9jb25uZWN0LkRpc21p",
            "c3NOb3RpY2VNZXNzYWdlEkoKFnJldHJhbnNtaXNzaW9uX3JlcXVlc3QYCSAB",
            "KAsyKi5hdWRpb2Nvbm5lY3QuUmV0cmFuc21pc3Npb25SZXF1ZXN0TWVzc2Fn",
            "ZRJMChdyZXRyYW5zbWlzc2lvbl9yZXNwb25zZRgKIAEoCzIrLmF1ZGlvY29u",
            "bmVjdC5SZXRyYW5zbWlzc2lvblJlc3BvbnNlTWVzc2FnZRJeCiFub3RfZm91",
            "bmRfcmV0cmFuc21pc3Npb25fcmVzcG9uc2UYCyABKAsyMy5hdWRpb2Nvbm5l",
            "Y3QuTm90Rm91bmRSZXRyYW5zbWlzc2lvblJlc3BvbnNlTWVzc2FnZRInCgRz",
            "dG9wGAwgASgLMhkuYXVkaW9jb25uZWN0LlN0b3BNZXNzYWdlEjYKDHBpbmdf",
            "cmVxdWVzdBgVIAEoCzIgLmF1ZGlvY29ubmVjdC5QaW5nUmVxdWVzdE1lc3Nh",
            "Z2USOAoNcGluZ19yZXNwb25zZRgWIAEoCzIhLmF1ZGlvY29ubmVjdC5QaW5n",
            "UmVzcG9uc2VNZXNzYWdlElIKG3NlcnZlcl9hdWRpb19jb25maWdfcmVxdWVz",
            "dBgXIAEoCzItLmF1ZGlvY29ubmVjdC5TZXJ2ZXJBdWRpb0NvbmZpZ1JlcXVl",
            "c3RNZXNzYWdlElQKHHNlcnZlcl9hdWRpb19jb25maWdfcmVzcG9uc2UYGCAB",
            "KAsyLi5hdWRpb2Nvbm5lY3QuU2VydmVyQXVkaW9Db25maWdSZXNwb25zZU1l",
            "c3NhZ2USTwoZcnVudGltZV9wcm9wZXJ0aWVzX3VwZGF0ZRgZIAEoCzIsLmF1",
            "ZGlvY29ubmVjdC5SdW50aW1lUHJvcGVydGllc1VwZGF0ZU1lc3NhZ2UiWgoe",
            "UnVudGltZVByb3BlcnRpZXNVcGRhdGVNZXNzYWdlEjgKCnByb3BlcnRpZXMY",
            "ASABKAsyJC5hdWRpb2Nvbm5lY3QuUHJvdG9SdW50aW1lUHJvcGVydGllcyK6",
            "AQoXRGlzY29ubmVjdENsaWVudE1lc3NhZ2USPAoGcmVhc29uGAEgASgOMiwu",
            "YXVkaW9jb25uZWN0LkRpc2Nvbm5lY3RDbGllbnRNZXNzYWdlLlJlYXNvbiJh",
            "CgZSZWFzb24SEgoOVVNFUl9SRVFVRVNURUQQABIaChZORUVEX1BSRU1JVU1f",
            "Rk9SX01VTFRJEAESJwojTkVFRF9QUkVNSVVNX0ZPUl9VTkxJTUlURURfRFVS",
            "QVRJT04QAiLJAQoSTXV0ZURlc2t0b3BNZXNzYWdlEhMKC3Nob3VsZF9tdXRl",
            "GAEgASgIEkgKDWRldmljZV90YXJnZXQYAiABKA4yMS5hdWRpb2Nvbm5lY3Qu",
            "TXV0ZURlc2t0b3BNZXNzYWdlLk11dGVEZXZpY2VUYXJnZXQSGwoTc3BlY2lm",
            "aWVkX2RldmljZV9pZBgDIAEoCSI3ChBNdXRlRGV2aWNlVGFyZ2V0EgcKA0FM",
            "TBAAEgsKB0RFRkFVTFQQARINCglTUEVDSUZJRUQQAiLWAQoPTWVkaWFLZXlN",
            "ZXNzYWdlEjMKA2tleRgBIAEoDjImLmF1ZGlvY29ubmVjdC5NZWRpYUtleU1l",
            "c3NhZ2UuTWVkaWFLZXkijQEKCE1lZGlhS2V5Eg8KC1ZPTFVNRV9NVVRFEAAS",
            "DQoJVk9MVU1FX1VQEAESDwoLVk9MVU1FX0RPV04QAhIUChBNRURJQV9ORVhU",
            "X1RSQUNLEAMSFAoQTUVESUFfUFJFVl9UUkFDSxAEEg4KCk1FRElBX1NUT1AQ",
            "BxIUChBNRURJQV9QTEFZX1BBVVNFEAgiUQoURGVza3RvcFZvbHVtZU1lc3Nh",
            "Z2USOQoOZGV2aWNlX3ZvbHVtZXMYASADKAsyIS5hdWRpb2Nvbm5lY3QuRGVz",
            "a3RvcERldmljZVZvbHVtZSKJAQoTRGVza3RvcERldmljZVZvbHVtZRIRCglk",
            "ZXZpY2VfaWQYASABKAkSFAoMZGlzcGxheV9uYW1lGAIgASgJEhIKCmlzX2Rl",
            "ZmF1bHQYAyABKAgSEwoLaXNfc2VsZWN0ZWQYBCABKAgSDgoGdm9sdW1lGAUg",
            "ASgBEhAKCGlzX211dGVkGAYgASgIIj8KFEFuZHJvaWRWb2x1bWVNZXNzYWdl",
            "Eg0KBXZhbHVlGAEgASgFEgsKA21pbhgCIAEoBRILCgNtYXgYAyABKAUiKwoa",
            "Q2hhbmdlQW5kcm9pZFZvbHVtZU1lc3NhZ2USDQoFdmFsdWUYASABKAUibQoN",
            "Tm90aWNlTWVzc2FnZRIRCglub3RpY2VfaWQYASABKAkSDQoFdGl0bGUYAiAB",
            "KAkSEwoLZGVzY3JpcHRpb24YAyABKAkSEQoJaGVscF9saW5rGAQgASgJEhIK",
            "CmRhdGVfaW5fbXMYBSABKAMiKQoURGlzbWlzc05vdGljZU1lc3NhZ2USEQoJ",
            "bm90aWNlX2lkGAEgASgJIjYKHFJldHJhbnNtaXNzaW9uUmVxdWVzdE1lc3Nh",
            "Z2USFgoOcmVxdWVzdGVkX3RpY2sYASABKAMiRwodUmV0cmFuc21pc3Npb25S",
            "ZXNwb25zZU1lc3NhZ2USJgoEZGF0YRgBIAEoCzIYLmF1ZGlvY29ubmVjdC5T",
            "dHJlYW1EYXRhIj8KJU5vdEZvdW5kUmV0cmFuc21pc3Npb25SZXNwb25zZU1l",
            "c3NhZ2USFgoOcmVxdWVzdGVkX3RpY2sYASABKAMiJgoLU3RvcE1lc3NhZ2US",
            "FwoPc3RvcHBpbmdfcmVhc29uGAEgASgJIicKElBpbmdSZXF1ZXN0TWVzc2Fn",
            "ZRIRCgl0aW1lc3RhbXAYASABKAMiMAoTUGluZ1Jlc3BvbnNlTWVzc2FnZRIZ",
            "ChFyZXF1ZXN0X3RpbWVzdGFtcBgBIAEoAyIhCh9TZXJ2ZXJBdWRpb0NvbmZp",
            "Z1JlcXVlc3RNZXNzYWdlIlgKIFNlcnZlckF1ZGlvQ29uZmlnUmVzcG9uc2VN",
            "ZXNzYWdlEjQKBmNvbmZpZxgBIAEoCzIkLmF1ZGlvY29ubmVjdC5Qcm90b1Nl",
            "cnZlckF1ZGlvQ29uZmlnIk0KFlByb3RvU2VydmVyQXVkaW9Db25maWcSEwoL",
            "c2FtcGxlX3JhdGUYASABKAUSDAoEYml0cxgCIAEoBRIQCghjaGFubmVscxgD",
            "IAEoBUJRCihjb20uYXplZnN3LmF1ZGlvY29ubmVjdC5uZXR3b3JrLm1lc3Nh",
            "Z2VzQglUeXBlUHJvdG9QAaABAaoCFEF1ZGlvQ29ubmVjdC5OZXR3b3JrYgZw",
            "cm90bzM="));
      // Parses the bytes into a FileDescriptor, links its imports through the dependency array and
      // attaches C# types through the GeneratedClrTypeInfo tree. The outer info passes null for
      // top-level enums and extensions, and its 20 nested entries are paired with the described
      // messages by position, so their order must follow the encoded data. Each entry gives the
      // class, its static Parser and its property names in field order. For example, Message lists
      // 17 names, ServerAudioConfigRequestMessage passes null because it has no fields, and
      // DisconnectClientMessage, MuteDesktopMessage and MediaKeyMessage each also pass the one
      // nested enum type they declare.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::AudioConnect.Network.Stream.StreamDataReflection.Descriptor, global::AudioConnect.Network.ConfigReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.Message), global::AudioConnect.Network.Message.Parser, new[]{ "DisconnectClient", "MuteDesktop", "DesktopVolume", "MediaKey", "AndroidVolume", "ChangeAndroidVolume", "NoticeMessage", "DismissNoticeMessage", "RetransmissionRequest", "RetransmissionResponse", "NotFoundRetransmissionResponse", "Stop", "PingRequest", "PingResponse", "ServerAudioConfigRequest", "ServerAudioConfigResponse", "RuntimePropertiesUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.RuntimePropertiesUpdateMessage), global::AudioConnect.Network.RuntimePropertiesUpdateMessage.Parser, new[]{ "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.DisconnectClientMessage), global::AudioConnect.Network.DisconnectClientMessage.Parser, new[]{ "Reason" }, null, new[]{ typeof(global::AudioConnect.Network.DisconnectClientMessage.Types.Reason) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.MuteDesktopMessage), global::AudioConnect.Network.MuteDesktopMessage.Parser, new[]{ "ShouldMute", "DeviceTarget", "SpecifiedDeviceId" }, null, new[]{ typeof(global::AudioConnect.Network.MuteDesktopMessage.Types.MuteDeviceTarget) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.MediaKeyMessage), global::AudioConnect.Network.MediaKeyMessage.Parser, new[]{ "Key" }, null, new[]{ typeof(global::AudioConnect.Network.MediaKeyMessage.Types.MediaKey) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.DesktopVolumeMessage), global::AudioConnect.Network.DesktopVolumeMessage.Parser, new[]{ "DeviceVolumes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.DesktopDeviceVolume), global::AudioConnect.Network.DesktopDeviceVolume.Parser, new[]{ "DeviceId", "DisplayName", "IsDefault", "IsSelected", "Volume", "IsMuted" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.AndroidVolumeMessage), global::AudioConnect.Network.AndroidVolumeMessage.Parser, new[]{ "Value", "Min", "Max" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ChangeAndroidVolumeMessage), global::AudioConnect.Network.ChangeAndroidVolumeMessage.Parser, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.NoticeMessage), global::AudioConnect.Network.NoticeMessage.Parser, new[]{ "NoticeId", "Title", "Description", "HelpLink", "DateInMs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.DismissNoticeMessage), global::AudioConnect.Network.DismissNoticeMessage.Parser, new[]{ "NoticeId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.RetransmissionRequestMessage), global::AudioConnect.Network.RetransmissionRequestMessage.Parser, new[]{ "RequestedTick" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.RetransmissionResponseMessage), global::AudioConnect.Network.RetransmissionResponseMessage.Parser, new[]{ "Data" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.NotFoundRetransmissionResponseMessage), global::AudioConnect.Network.NotFoundRetransmissionResponseMessage.Parser, new[]{ "RequestedTick" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.StopMessage), global::AudioConnect.Network.StopMessage.Parser, new[]{ "StoppingReason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.PingRequestMessage), global::AudioConnect.Network.PingRequestMessage.Parser, new[]{ "Timestamp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.PingResponseMessage), global::AudioConnect.Network.PingResponseMessage.Parser, new[]{ "RequestTimestamp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ServerAudioConfigRequestMessage), global::AudioConnect.Network.ServerAudioConfigRequestMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ServerAudioConfigResponseMessage), global::AudioConnect.Network.ServerAudioConfigResponseMessage.Parser, new[]{ "Config" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoServerAudioConfig), global::AudioConnect.Network.ProtoServerAudioConfig.Parser, new[]{ "SampleRate", "Bits", "Channels" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
