/*
 * Renders unit expressions by replacing each bracketed name with the value of a register tagged
 * with that name. CreateUnit parses the expression once, and ToString joins the literal text with
 * values read through MemoryCache.Default. Cache entries are keyed by register address, so every
 * item for one register shares one cached string.
 */
namespace Melbenex.Tam.Registers {
  using System;
  using System.Linq;
  using System.Runtime.Caching;


  internal static class CacheItem {
    /// <summary>
    /// Absolute lifetime of an entry, counted from when it is stored; reading an entry does not
    /// extend it.
    /// </summary>
    internal static readonly TimeSpan ExpirationTime = TimeSpan.FromSeconds(5);

    public static CacheItem<T, V> Create<T, V>(T source, string key, Func<T, V> reader) {
      return new CacheItem<T, V>(source, key, reader);
    }
  }

  internal class CacheItem<T, V> {
    private readonly T _source;
    private readonly Func<T, V> _reader;
    private readonly string _key;

    public CacheItem(T source, string key, Func<T, V> reader) {
      _source = source;
      _reader = reader;
      _key = key;
    }

    /// <summary>
    /// On a miss, reads from the source and stores the result. Because the default cache is shared,
    /// every item with the same key gets the same value until it expires.
    /// </summary>
    internal V Retrieve() {
      var cache = MemoryCache.Default;
      var cachedObject = cache[_key];
      if (cachedObject == null) {
        // The object was not found in the cache. Get the data from the source.
        var items = _reader.Invoke(_source);

        // Insert the object into the cache.
        cache.Set(_key, items, DateTimeOffset.Now + CacheItem.ExpirationTime);
        return items;
      }

      return (V)cachedObject;
    }
  }

  internal sealed class RegisterCacheItem<T> : CacheItem<ITamReadonlyRegister, T> {
    const string CacheItemPrefix = "1D66831C-6CDB-4A7A-8AC9-4BE17E1EE7E9";

    /// <summary>
    /// The key is the prefix plus the unescaped host and path of the register address; the prefix
    /// keeps these entries apart from other users of the default cache.
    /// </summary>
    private static string CreateKey(IRegisterComponent register) {
      return CacheItemPrefix + register.Address.GetComponents(UriComponents.Host | UriComponents.Path, UriFormat.Unescaped);
    }

    public RegisterCacheItem(ITamReadonlyRegister register, Func<ITamReadonlyRegister, T> reader) : base(register, CreateKey(register), reader) {}
  }

  internal sealed class RegisterUnit {
    readonly string _expression;
    readonly Tuple<System.Text.RegularExpressions.Match, RegisterCacheItem<string>>[] _substitutions;
    /// <summary>
    /// Matches text in brackets such as "[X]", with X captured in group 1 without the brackets.
    /// </summary>
    static readonly System.Text.RegularExpressions.Regex UnitRegex = new System.Text.RegularExpressions.Regex(@"[[]([^]]+)[]]", System.Text.RegularExpressions.RegexOptions.Compiled);

    private RegisterUnit(string expression, Tuple<System.Text.RegularExpressions.Match, RegisterCacheItem<string>>[] substitutions) {
      _expression = expression;
      _substitutions = substitutions;
    }

    /// <summary>
    /// Returns the plain string when the expression has no brackets. Otherwise each name is looked
    /// up upwards by the Unit tag, and a missing or non-readable register gives a null cache item.
    /// </summary>
    public static object CreateUnit(IRegisterComponent register, string unitExpression) {
      var matchCollection = UnitRegex.Matches(unitExpression);
      if (matchCollection.Count > 0) {
        var substitutions = matchCollection
          .OfType<System.Text.RegularExpressions.Match>()
          .Select(match =>
            new Tuple<System.Text.RegularExpressions.Match, RegisterCacheItem<string>>(match,
              CreateCacheItem(register.FindTaggedComponentUpwards("Unit", match.Groups[1].Value, false) as ITamReadonlyRegister)))
            .ToArray();
        return new RegisterUnit(unitExpression, substitutions);
      } else
        return unitExpression;
    }

    private static string ReadRegister(ITamReadonlyRegister register) {
      var value = register.ReadAsObject();
      return FormattingHelper.EnumToString(register.ValueType, new Melbenex.ComponentModel.FieldConverterContext(), value);
    }

    internal static RegisterCacheItem<string> CreateCacheItem(ITamReadonlyRegister register) {
      if (register == null)
        // To be used for pretty printing
        // No register context given
        return null;

      if (register.Station == null)
        // Register does not exist.
        // We might be building the layout for data diagnostics or configuration, don't have a live register to access.
        return null;

      return new RegisterCacheItem<string>(register, ReadRegister);
    }

    internal static string ReadUnit(RegisterCacheItem<string> registerCacheItem) {
      return registerCacheItem.Retrieve();
    }

    /// <summary>
    /// Example: for "[X]/s" with X reading "mm", no text comes before the match at 0, index moves
    /// to 3, "mm" is appended, and the trailing "/s" gives "mm/s".
    /// </summary>
    public override string ToString() {
      var stringBuilder = new System.Text.StringBuilder();
      var index = 0;
      var count = _expression.Length;
      for (int i = 0; i < _substitutions.Length; i++) {
        var substitution = _substitutions[i];
        var match = substitution.Item1;

        if (match.Index != index) {
          stringBuilder.Append(_expression, index, match.Index - index);
        }

        index = match.Index + match.Length;

        try {
          // A null cache item keeps the match text, brackets included. A TamException makes the
          // whole result fall back to the raw expression.
          stringBuilder.Append(substitution.Item2?.Retrieve() ?? substitution.Item1.Value);
        } catch (TamException) {
          return _expression;
        }

        if (--count == 0)
          break;
      }

      if (index < _expression.Length) {
        stringBuilder.Append(_expression, index, _expression.Length - index);
      }

      return stringBuilder.ToString();
    }
  }
}
