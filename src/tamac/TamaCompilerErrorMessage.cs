/*
 * Builds a CCI source error message from an error code and its arguments. The code, text, reporter
 * identifier and warning flag come from ErrorMessage.Create, and one location is chosen for
 * reporting.
 */
using System;
using System.Collections.Generic;
using Microsoft.Cci;
using Melbenex.Tama.Compiler.Errors;

namespace Melbenex.Tama.Compiler {

	class TamaCompilerErrorMessage: ISourceErrorMessage {

		public TamaCompilerErrorMessage(ISourceLocationProvider sourceLocationProvider, object errorReporter, IEnumerable<ILocation> locations, ErrorCode errorCode, params object[] args) {
			this.errorReporter = errorReporter;
			var message = ErrorMessage.Create(errorCode, args);
			this.message = message;
			// The first primary source location mapped from the given locations wins.
			var primaryLocations = sourceLocationProvider.GetPrimarySourceLocationsFor(locations);
			var matchingLocations = IteratorHelper.EnumerableCount(primaryLocations);
			if (matchingLocations > 0) {
				location = IteratorHelper.First(primaryLocations);
			} else {
				// Failing that, the first raw location is used. An empty list leaves location
				// null, which is then replaced by Dummy.Location.
				foreach (var sourceLocation in locations) {
					location = sourceLocation;
					break;
				}
				if (location == null)
					location = Dummy.Location;
			}
		}

		/// <summary>
		/// This is null whenever the chosen location does not implement ISourceLocation.
		/// </summary>
		public ISourceLocation? SourceLocation => location as ISourceLocation;

		public ISourceErrorMessage MakeShallowCopy(ISourceDocument targetDocument) {
			var sourceLocation = SourceLocation;
			if (sourceLocation != null && sourceLocation.SourceDocument == targetDocument)
				return this;
			else
				throw new NotImplementedException();
		}

		readonly object? errorReporter;
		public object? ErrorReporter => errorReporter;

		readonly ErrorMessage message;
		public string ErrorReporterIdentifier => message.ErrorReporterIdentifier;

		public long Code => message.Code;

		public bool IsWarning => message.IsWarning;

		public string Message => message.Message;

		readonly ILocation location;
		public ILocation Location => location;

		public IEnumerable<ILocation>? RelatedLocations => null;
	}
}
