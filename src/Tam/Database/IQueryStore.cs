namespace Melbenex.Database {
	/// <summary>
	/// A record of the table that stores the named queries (scripts) of a database.
	/// </summary>
	/// <remarks>
	/// <see cref="Db{TQuery}.QueryScript{T}(object[])"/> runs the query whose <see cref="Name"/> is the name
	/// of the record type <c>T</c>. Arguments are passed as the parameters <c>@p0</c>, <c>@p1</c>, ….
	/// </remarks>
	public interface IQueryStore {
		/// <summary>Gets or sets the name of the query, i.e. the name of the record type it returns.</summary>
		string Name { get; set; }

		/// <summary>Gets or sets the SQL text of the query.</summary>
		string Query { get; set; }
	}
}
