namespace Melbenex.Collections;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using QuikGraph;
using QuikGraph.Algorithms;

static class GraphExtensions {
  internal static async Task WithAggregateException(this Task source) {
    try {
      await source.ConfigureAwait(false);
    }
    // Let OperationCanceledExceptions pass through.
    catch (OperationCanceledException) {
      // Cancellation is rethrown as is so callers can still catch OperationCanceledException.
      throw;
    }
    // If the exception occured in a concrete Task its entire stack
    // trace is in the context Exception.
    catch {
      // Rethrows the task's AggregateException so that every failure of a WhenAll is kept, not
      // just the first one await surfaces.
      throw source.Exception!;
    }
  }

  static IVertexAndEdgeListGraph<TVertex, TEdge> ToImmutableAdjacencyGraph<TVertex, TEdge>(
      this IEnumerable<TVertex> vertices,
      Func<TVertex, IEnumerable<TEdge>> outEdgesFactory)
      where TEdge : IEdge<TVertex> =>
      vertices == null ? throw new ArgumentNullException(nameof(vertices)) :
      // generate the default adjacency graph
      vertices.ToAdjacencyGraph(outEdgesFactory)
      // and freeze it
      .ToArrayAdjacencyGraph();

  // Maps an edge set to a factory method for out edges.
  static Func<TVertex, IEnumerable<TEdge>> CreateEdges<TVertex, TEdge>(
      IEdgeSet<TVertex, TEdge> edgeSet)
      where TEdge : IEdge<TVertex> =>
      v => edgeSet.Edges.Where(e => Equals(e.Source, v));

  // Maps an edge set to a factory method for out edges.
  static Func<TVertex, IEnumerable<TEdge>> CreateEdges<TVertex, TEdge>(
      IEnumerable<TVertex> vertices, IEdgeSet<TVertex, TEdge> edgeSet)
      where TEdge : IEdge<TVertex> =>
      v => edgeSet.Edges.Where(e =>
        Equals(e.Source, v) && vertices.Contains(e.Target));

  // Transforms an enumeration of dependencies to a factory
  // method for out-edges.
  static Func<TVertex, IEnumerable<IEdge<TVertex>>> CreateEdges<TVertex>(
      IEnumerable<Tuple<TVertex, TVertex>> edges) =>
      // turn dependencies to all out-edges
      edges == null ? throw new ArgumentNullException(nameof(edges)) :
      v => edges
      // filter the Targets we're interested in
      .Where(e => Equals(e.Item1, v))
      .Select(e => ((IEdge<TVertex>)new SEdge<TVertex>(e.Item1, e.Item2)));

  static Task ParallelTraversal<TVertex, TEdge>(
      this IVertexAndEdgeListGraph<TVertex, TEdge> graph,
      Func<TVertex, Task> work)
      where TEdge : IEdge<TVertex> {
    // maps each vertex to its component
    var components = new Dictionary<TVertex, int>();
    // comput & apply weakly connected components
    graph.WeaklyConnectedComponents(components);
    // gather vertices per component
    var subGraphs = graph.Vertices
      .GroupBy(v => components[v])
      .Select(vertGroup =>
        vertGroup.ToImmutableAdjacencyGraph(CreateEdges(graph)));
    // Each weakly connected component runs independently, so unrelated vertices never wait on each
    // other.
    var subWorks = subGraphs.Select(pg => new { graph = pg, sinks = pg.Sinks().ToArray() })
    .Select(async gws => {
      // Sinks have no out-edges, so they depend on nothing left in this component and all run at
      // once; a failure ends the component before any dependent runs.
      await Task.WhenAll(gws.sinks.Select(sink => work(sink)))
        .WithAggregateException()
        .ConfigureAwait(false);
      var others = gws.graph.Vertices.Except(gws.sinks).ToArray();
      // Runs the remaining vertices as a new graph, keeping only edges between them, so vertices
      // whose dependencies have all finished become the next sinks.
      await ParallelTraversal(
       others.ToImmutableAdjacencyGraph(
         CreateEdges(others, gws.graph)), work)
        .WithAggregateException()
        .ConfigureAwait(false);
    });
    return Task.WhenAll(subWorks);
  }

  /// <summary>
  /// An edge (a, b) means a waits for b: b is run first.
  /// </summary>
  public static Task ParallelTraversal<TVertex>(this IEnumerable<TVertex> vertices,
    IEnumerable<Tuple<TVertex, TVertex>> dependencies,
    Func<TVertex, Task> work)
  {
    // Cycles are rejected before any work starts, because a cycle has no sinks and its vertices
    // would never be run.
    var subGraphs = vertices.ToImmutableAdjacencyGraph(CreateEdges(dependencies));
    return work == null ? throw new ArgumentNullException(nameof(work)) :
      !subGraphs.IsDirectedAcyclicGraph() ?
      throw new InvalidOperationException("The graph must by acyclic.") :
      subGraphs.ParallelTraversal(work);
  }
}
