/*
 * Builds the protobuf FileDescriptor for audioconnect/config.proto once, on first use of the
 * class, from serialized descriptor bytes embedded as Base64 text. The static constructor decodes
 * those bytes and passes them to the protobuf runtime with a type table. The table ties the
 * ProtoOperatingSystem enum and each message class to its parser and its property names.
 * Descriptor then hands the finished object to every caller that needs reflection over these
 * messages. Only the static constructor assigns it, so all callers share one instance built in one
 * step.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace AudioConnect.Network
{
    /// <summary>Holder for reflection information generated from audioconnect/config.proto</summary>
    public static class ConfigReflection
    {

        #region Descriptor
        /// <summary>File descriptor for audioconnect/config.proto</summary>
        public static pbr::FileDescriptor Descriptor
        {
            // The runtime runs the static constructor before this getter first executes, so
            // callers never see the field before it is assigned. If building the descriptor threw,
            // every later access raises TypeInitializationException instead of returning null.
            get { return descriptor; }
        }

        /// <summary>
        /// Not readonly, but nothing in the class writes it except the static constructor. It is
        /// therefore set exactly once per application domain when initialization succeeds.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs at most once per application domain, on first use of the class. The bytes and the
        /// type table below must stay in step, because the library matches them against each other
        /// while the descriptor is built.
        /// </summary>
        static ConfigReflection()
        {
            // The chunks are concatenated into one Base64 text and decoded into the bytes of a
            // serialized FileDescriptorProto. A change that breaks the Base64 format fails here
            // with a FormatException. A change that keeps the format but corrupts the descriptor
            // content fails when the library parses it in the next step.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "ChlhdWRpb2Nvbm5lY3QvY29uZmlnLnByb3RvEgxhdWRpb2Nvbm5lY3QiQQoW", 
                    "UHJvdG9SdW50aW1lUHJvcGVydGllcxIMCgRuYW1lGAEgASgJEhkKEWlzX21v", 
                    "YmlsZV9wcmVtaXVtGAIgASgIIuMBChFQcm90b1NlcnZlckNvbmZpZxIQCgRu", 
                    "YW1lGAEgASgJQgIYARIPCgd2ZXJzaW9uGAIgASgJEjwKEG9wZXJhdGluZ19z", 
                    "eXN0ZW0YBSABKA4yIi5hdWRpb2Nvbm5lY3QuUHJvdG9PcGVyYXRpbmdTeXN0", 
                    "ZW0SIAoYb3BlcmF0aW5nX3N5c3RlbV92ZXJzaW9uGAMgASgJEj8KEWluaXRp", 
                    "YWxQcm9wZXJ0aWVzGAcgASgLMiQuYXVkaW9jb25uZWN0LlByb3RvUnVudGlt", 
                    "ZVByb3BlcnRpZXNKBAgEEAVKBAgGEAci1gMKEVByb3RvQ2xpZW50Q29uZmln", 
                    "EhAKBG5hbWUYASABKAlCAhgBEhMKC2FwcF92ZXJzaW9uGAMgASgJEhwKFGZh", 
                    "bGxiYWNrX3NhbXBsZV9yYXRlGAYgASgFEhUKDWZhbGxiYWNrX2JpdHMYByAB", 
                    "KAUSGQoRZmFsbGJhY2tfY2hhbm5lbHMYCCABKAUSEwoLc2FtcGxlX3JhdGUY", 
                    "DSABKAUSDAoEYml0cxgOIAEoBRIQCghjaGFubmVscxgPIAEoBRI3ChJyZXF1", 
                    "ZXN0ZWRfZmVhdHVyZXMYCSABKAsyGy5hdWRpb2Nvbm5lY3QuUHJvdG9GZWF0", 
                    "dXJlcxIdChFpc19tb2JpbGVfcHJlbWl1bRgKIAEoCEICGAESIAoYb3BlcmF0", 
                    "aW5nX3N5c3RlbV92ZXJzaW9uGBAgASgJEjwKEG9wZXJhdGluZ19zeXN0ZW0Y", 
                    "ESABKA4yIi5hdWRpb2Nvbm5lY3QuUHJvdG9PcGVyYXRpbmdTeXN0ZW0SPwoR", 
                    "aW5pdGlhbFByb3BlcnRpZXMYEiABKAsyJC5hdWRpb2Nvbm5lY3QuUHJvdG9S", 
                    "dW50aW1lUHJvcGVydGllc0oECAIQA0oECAQQBUoECAUQBkoECAsQDEoECAwQ", 
                    "DSLgAwoNUHJvdG9GZWF0dXJlcxI9Cg1tdWx0aV9wYXlsb2FkGAEgASgLMiYu", 
                    "YXVkaW9jb25uZWN0LlByb3RvTXVsdGlQYXlMb2FkRmVhdHVyZRI5CgtzdHJl", 
                    "YW1fZGF0YRgCIAEoCzIkLmF1ZGlvY29ubmVjdC5Qcm90b1N0cmVhbURhdGFG", 
                    "ZWF0dXJlEjoKC2NvbXByZXNzaW9uGAMgASgLMiUuYXVkaW9jb25uZWN0LlBy", 
                    "b3RvQ29tcHJlc3Npb25GZWF0dXJlEjQKCG1lc3NhZ2VzGAQgASgLMiIuYXVk", 
                    "aW9jb25uZWN0LlByb3RvTWVzc2FnZXNGZWF0dXJlEkAKDnJldHJhbnNtaXNz", 
                    "aW9uGAUgASgLMiguYXVkaW9jb25uZWN0LlByb3RvUmV0cmFuc21pc3Npb25G", 
                    "ZWF0dXJlElcKG2ZvcmNlZF9zZXJ2ZXJfYXVkaW9fb3B0aW9ucxgGIAEoCzIy", 
                    "LmF1ZGlvY29ubmVjdC5Qcm90b0ZvcmNlZFNlcnZlckF1ZGlvT3B0aW9uc0Zl", 
                    "YXR1cmUSSAoTc2VydmVyX2F1ZGlvX2NvbmZpZxgHIAEoCzIrLmF1ZGlvY29u", 
                    "bmVjdC5Qcm90b1NlcnZlckF1ZGlvQ29uZmlnRmVhdHVyZSJyChhQcm90b011", 
                    "bHRpUGF5TG9hZEZlYXR1cmUSEQoJYWN0aXZhdGVkGAEgASgIEhgKEG1heF9w", 
                    "YXlsb2FkX3NpemUYAiABKAUSKQohbWF4X2VsYXBzZWRfdGltZV9iZXR3ZWVu", 
                    "X3BheWxvYWRzGAMgASgFIisKFlByb3RvU3RyZWFtRGF0YUZlYXR1cmUSEQoJ", 
                    "YWN0aXZhdGVkGAEgASgIIj0KF1Byb3RvQ29tcHJlc3Npb25GZWF0dXJlEhEK", 
                    "CWFjdGl2YXRlZBgBIAEoCBIPCgdiaXRyYXRlGAIgASgFIikKFFByb3RvTWVz", 
                    "c2FnZXNGZWF0dXJlEhEKCWFjdGl2YXRlZBgBIAEoCCIvChpQcm90b1JldHJh", 
                    "bnNtaXNzaW9uRmVhdHVyZRIRCglhY3RpdmF0ZWQYASABKAgiOQokUHJvdG9G", 
                    "b3JjZWRTZXJ2ZXJBdWRpb09wdGlvbnNGZWF0dXJlEhEKCWFjdGl2YXRlZBgB", 
                    "IAEoCCIyCh1Qcm90b1NlcnZlckF1ZGlvQ29uZmlnRmVhdHVyZRIRCglhY3Rp", 
                    "dmF0ZWQYASABKAgisQEKHVByb3RvRm9yY2VkU2VydmVyQXVkaW9PcHRpb25z", 
                    "EhEKCWFjdGl2YXRlZBgBIAEoCBI8CgZidWZmZXIYAiABKAsyLC5hdWRpb2Nv", 
                    "bm5lY3QuUHJvdG9Gb3JjZWRTZXJ2ZXJCdWZmZXJPcHRpb25zEj8KC2NvbXBy", 
                    "ZXNzaW9uGAMgASgLMiouYXVkaW9jb25uZWN0LlByb3RvRm9yY2VkU2VydmVy", 
                    "Q29tcHJlc3Npb24iQgoeUHJvdG9Gb3JjZWRTZXJ2ZXJCdWZmZXJPcHRpb25z", 
                    "Eg8KB21pbmltdW0YASABKAUSDwoHbWF4aW11bRgCIAEoBSJCChxQcm90b0Zv", 
                    "cmNlZFNlcnZlckNvbXByZXNzaW9uEhEKCWFjdGl2YXRlZBgBIAEoCBIPCgdi", 
                    "aXRyYXRlGAIgASgFKm0KFFByb3RvT3BlcmF0aW5nU3lzdGVtEgsKB1VOS05P", 
                    "V04QABILCgdXSU5ET1dTEAESCQoFTElOVVgQAhIKCgZNQUNfT1MQAxIHCgNJ", 
                    "T1MQBBILCgdBTkRST0lEEAUSDgoKQU5EUk9JRF9UVhAGQk8KJmNvbS5hemVm", 
                    "c3cuYXVkaW9jb25uZWN0Lm5ldHdvcmsuY29uZmlnQglUeXBlUHJvdG9QAaAB", 
                    "AaoCFEF1ZGlvQ29ubmVjdC5OZXR3b3JrYgZwcm90bzM="));
            // The empty array means the descriptor depends on no other proto files. The table
            // lists one top-level enum, no extensions (the null), and fourteen message entries.
            // The library pairs these entries by position with the messages declared in the bytes,
            // and pairs each name array with that message's fields in declaration order. For
            // example, Minimum and Maximum map to the first and second fields of
            // ProtoForcedServerBufferOptions. The three trailing nulls mean no oneofs, nested
            // enums or nested messages. Reordering an entry or a name without matching bytes
            // breaks this pairing.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new[] { typeof(global::AudioConnect.Network.ProtoOperatingSystem), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoRuntimeProperties), global::AudioConnect.Network.ProtoRuntimeProperties.Parser, new[]{ "Name", "IsMobilePremium" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoServerConfig), global::AudioConnect.Network.ProtoServerConfig.Parser, new[]{ "Name", "Version", "OperatingSystem", "OperatingSystemVersion", "InitialProperties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoClientConfig), global::AudioConnect.Network.ProtoClientConfig.Parser, new[]{ "Name", "AppVersion", "FallbackSampleRate", "FallbackBits", "FallbackChannels", "SampleRate", "Bits", "Channels", "RequestedFeatures", "IsMobilePremium", "OperatingSystemVersion", "OperatingSystem", "InitialProperties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoFeatures), global::AudioConnect.Network.ProtoFeatures.Parser, new[]{ "MultiPayload", "StreamData", "Compression", "Messages", "Retransmission", "ForcedServerAudioOptions", "ServerAudioConfig" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoMultiPayLoadFeature), global::AudioConnect.Network.ProtoMultiPayLoadFeature.Parser, new[]{ "Activated", "MaxPayloadSize", "MaxElapsedTimeBetweenPayloads" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoStreamDataFeature), global::AudioConnect.Network.ProtoStreamDataFeature.Parser, new[]{ "Activated" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoCompressionFeature), global::AudioConnect.Network.ProtoCompressionFeature.Parser, new[]{ "Activated", "Bitrate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoMessagesFeature), global::AudioConnect.Network.ProtoMessagesFeature.Parser, new[]{ "Activated" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoRetransmissionFeature), global::AudioConnect.Network.ProtoRetransmissionFeature.Parser, new[]{ "Activated" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerAudioOptionsFeature), global::AudioConnect.Network.ProtoForcedServerAudioOptionsFeature.Parser, new[]{ "Activated" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoServerAudioConfigFeature), global::AudioConnect.Network.ProtoServerAudioConfigFeature.Parser, new[]{ "Activated" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerAudioOptions), global::AudioConnect.Network.ProtoForcedServerAudioOptions.Parser, new[]{ "Activated", "Buffer", "Compression" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerBufferOptions), global::AudioConnect.Network.ProtoForcedServerBufferOptions.Parser, new[]{ "Minimum", "Maximum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerCompression), global::AudioConnect.Network.ProtoForcedServerCompression.Parser, new[]{ "Activated", "Bitrate" }, null, null, null)
                }));
        }
        #endregion
    }
}

#endregion Designer generated code
