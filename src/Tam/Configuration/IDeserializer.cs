/*
 * Internal contract that matches a configured instance and returns a MatchResult.
 */
namespace Melbenex.Configuration;

interface IDeserializer {
  MatchResult Match(object configuredInstance);
}
