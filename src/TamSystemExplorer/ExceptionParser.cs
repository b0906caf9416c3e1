/*
 * Condenses an exception's text into one line made only of its messages, joined by spaces.
 */
using System;
using System.Linq;

namespace Melbenex
{
  internal static class ExceptionParser
  {
    private static readonly string[] NewLineSplitter = { Environment.NewLine };
    private static readonly string[] ExSplitter = { " ---> " };
    private static readonly string[] ExMessageSplitter = { ": " };

    /// <summary>
    /// For example, "System.Exception: a ---&gt; System.IO.IOException: b" becomes "a b"; a part
    /// without ": " adds an empty entry.
    /// </summary>
    public static string GetMessage(string exceptionText) => string.Join(separator: " ", exceptionText
      .Split(NewLineSplitter, StringSplitOptions.None).First()
      .Split(ExSplitter, StringSplitOptions.None).Select(selector: ex => ex.Split(ExMessageSplitter, StringSplitOptions.None).ElementAtOrDefault(1)));
  }
}
