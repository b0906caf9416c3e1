/*
 * Carries a link factory's identity across a pipe and tags the identifiers that belong to pipe
 * traffic. CreateEpilogueFromLink turns a link's factory method into two strings.
 * CreateLinkFromEpilogue reads two strings from the asynchronous pipe and asks
 * TriaLinkAdapterFactory to build the link from them. The other helpers set or clear one high bit
 * in session IDs, subscription IDs and a session packet word.
 */
using System.IO.Pipes;
using System.Reflection;

using Melbenex.IO;

namespace Melbenex.TriaLink.Adapter.Pipes {
  static class PipeProtocol {

    internal static string[] CreateEpilogueFromLink(ITriaLink link) {
      var factory = TriaLinkAdapterFactory.GetFactory(link);
      if (factory is MethodInfo info) {
        var declaringType = info.DeclaringType;
        var assembly = declaringType.Assembly;
        // The assembly name is empty when the factory lives in this assembly. A factory that is
        // not a MethodInfo gives null.
        return new[] { assembly == Assembly.GetExecutingAssembly() ? string.Empty : assembly.GetName().Name, declaringType.FullName };
      }
      else
        return null;
    }

    internal static ITriaLink CreateLinkFromEpilogue(ITriaLinkAdapter adapter, TriaLinkFifos fifos, PipeStream asyPipe) {
      var streamString = new StreamString(asyPipe);
      string factoryClass, factoryMethod;
      try {
        factoryClass = streamString.Read();
        factoryMethod = streamString.Read();
      }
      catch (System.IO.IOException x) {
        throw new TriaLinkAdapterException("Failed to read pipe epilogue.", x);
      }
      return TriaLinkAdapterFactory.CreateLink(factoryMethod, factoryClass, adapter, fifos);
    }

    /// <summary>
    /// Word 1 must have its top bit set and a low byte below 112. For example, 0x80000005
    /// qualifies, 0x80000070 does not, and 0x00000005 lacks the top bit.
    /// </summary>
    internal static bool IsPipeRelated(TamValue32[] sessionPacket) => (sessionPacket[1].AsUInt32 & PipeWordBitMask) == PipeWordBitMask && (sessionPacket[1].AsUInt32 & 0xFF) < 112;

    internal static bool IsPipeRelated(byte subscriptionId) => (subscriptionId & PipeSubscriptionBitMask) != 0;

    /// <summary>
    /// For example, session 0x8003 is stored as 3, and 3 maps back to 0x8003. Subscriptions use bit
    /// 0x80 the same way.
    /// </summary>
    internal static uint TranslateSessionIDToStore(uint sessionID) => sessionID & ~PipeSessionBitMask;

    internal static uint TranslateStoreToSessionID(uint storeID) => storeID | PipeSessionBitMask;

    internal static byte TranslateSubscriptionIDToStore(byte subscriptionID) => (byte)(subscriptionID & ~PipeSubscriptionBitMask);

    internal static byte TranslateStoreToSubscriptionID(byte storeID) => (byte)(storeID | PipeSubscriptionBitMask);

    const uint PipeSessionBitMask = 0x8000;
    const byte PipeSubscriptionBitMask = 0x80;
    const uint PipeWordBitMask = 0x80000000;
  }
}
