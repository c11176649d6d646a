/*
 * Stores a directed graph as two adjacency maps, one from each node to its destinations and one
 * from each node to its sources, plus a set of every node, so edges can be walked in both
 * directions. AddEdge and RemoveEdge keep both maps in step, and RemoveNode removes a node's
 * incoming and outgoing edges before dropping the node. Cycle checks run on a private copy made by
 * the copy constructor, because the check deletes nodes as it goes. GenerateDot writes the graph
 * as Graphviz DOT text using caller-supplied name and style functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvalin.Util
{
    /// <summary>
    /// Represents a directed graph of nodes using edges to connect nodes. Nodes are represented as TNodes in this graph representation 
    /// and the nodes are connected by edges containing node TNodes that are directional i.e., source node to destination node are not symmetric. 
    /// </summary>
    /// <typeparam name="TNode"></typeparam>
    public class Graph<TNode>
    {
        /// <summary>
        /// A node gets a key here only once it has an outgoing edge; lists hold duplicates when the
        /// same edge is added twice and can be left empty after removals.
        /// </summary>
        private readonly Dictionary<TNode, List<TNode>> _fromTo = new Dictionary<TNode, List<TNode>>();
        private readonly Dictionary<TNode, List<TNode>> _toFrom = new Dictionary<TNode, List<TNode>>();
        private readonly HashSet<TNode> _nodes = new HashSet<TNode>();

        public Graph()
        {
        }

        /// <summary>
        /// Each adjacency list is copied with ToList, so the destructive cycle check on the copy
        /// never changes this graph's lists; the node values themselves are shared.
        /// </summary>
        private Graph(Graph<TNode> graph)
        {
            foreach (KeyValuePair<TNode, List<TNode>> pair in graph._fromTo)
            {
                _fromTo.Add(pair.Key, pair.Value.ToList());
            }
            foreach (KeyValuePair<TNode, List<TNode>> pair in graph._toFrom)
            {
                _toFrom.Add(pair.Key, pair.Value.ToList());
            }
            foreach (TNode node in graph._nodes)
            {
                _nodes.Add(node);
            }
        }

        public void AddNode(TNode node)
        {
            _nodes.Add(node);
        }

        public void AddEdge(TNode from, TNode to)
        {
            _nodes.Add(from);
            _nodes.Add(to);
            if (!_fromTo.ContainsKey(from))
            {
                _fromTo[from] = new List<TNode>();
            }
            _fromTo[from].Add(to);

            if (!_toFrom.ContainsKey(to))
            {
                _toFrom[to] = new List<TNode>();
            }
            _toFrom[to].Add(from);
        }

        public void RemoveNode(TNode node)
        {
            // The ToList snapshots are needed because RemoveEdge changes the very lists being
            // enumerated.
            foreach (TNode source in GetSources(node).ToList())
            {
                RemoveEdge(source, node);
            }
            foreach (TNode destination in GetDestinations(node).ToList())
            {
                RemoveEdge(node, destination);
            }
            _nodes.Remove(node);
        }

        public void RemoveEdge(TNode from, TNode to)
        {
            // The dictionary indexers throw KeyNotFoundException if from has never had an outgoing
            // edge or to never an incoming one; List.Remove drops only the first match, so one of
            // two duplicate edges stays.
            _fromTo[from].Remove(to);
            _toFrom[to].Remove(from);
        }

        public IEnumerable<TNode> Nodes => _nodes;

        public IEnumerable<TNode> GetSources(TNode node)
        {
            return _toFrom.ContainsKey(node) ? _toFrom[node] : new TNode[] { };
        }
        public IEnumerable<TNode> GetDestinations(TNode node)
        {
            return _fromTo.ContainsKey(node) ? _fromTo[node] : new TNode[] { };
        }

        public bool IsDag()
        {
            Graph<TNode> thisClone = new Graph<TNode>(this);
            return thisClone.DestructiveIsDag();
        }

        /// <summary>
        /// Starts from nodes with no sources, removes each in turn and queues any destination left
        /// with no sources; a node on a cycle, or reached only through one, never loses all its
        /// sources, so the graph is a DAG exactly when no nodes remain. For A-&gt;B, B-&gt;C the
        /// roots go A, B, C and nothing is left; adding C-&gt;B leaves B and C.
        /// </summary>
        private bool DestructiveIsDag()
        {
            // Topological order allows us to order the nodes of a dag, this implementation however destructively removes nodes to check for errors,
            // thus the clone dance.
            HashSet<TNode> roots = new HashSet<TNode>(Nodes.Where(node => GetSources(node).IsEmpty()));

            while (roots.Any())
            {
                TNode n = roots.First();
                roots.Remove(n);
                // The destinations are copied first because RemoveNode clears n's edges.
                List<TNode> destinations = new List<TNode>(GetDestinations(n));
                RemoveNode(n);
                foreach (TNode dest in destinations.Where(dest => GetSources(dest).IsEmpty()))
                {
                    roots.Add(dest);
                }
            }
            return Nodes.IsEmpty();
        }

        /// <summary>
        /// Returns null for a DAG; otherwise it walks backwards through sources in the leftover
        /// graph, where every remaining node still has a remaining source, so First always finds
        /// one and the walk must revisit a node.
        /// </summary>
        public IEnumerable<TNode> GetCycleChain()
        {
            Graph<TNode> thisClone = new Graph<TNode>(this);
            if (thisClone.DestructiveIsDag())
            {
                return null;
            }

            HashSet<TNode> visited = new HashSet<TNode>();
            LinkedList<TNode> cycle = new LinkedList<TNode>();
            TNode c = thisClone.Nodes.First();

            visited.Add(c);
            cycle.AddFirst(c);

            while (true)
            {
                c = thisClone.GetSources(c).First();
                // AddFirst puts each source ahead of the node it points to, so the list reads in
                // edge direction.
                cycle.AddFirst(c);

                if (visited.Contains(c))
                {
                    // The tail is trimmed back to the earlier occurrence of c, leaving c at both
                    // ends; for A->B, B->A starting at A the list becomes A, B, A.
                    while (cycle.Last.Value.GetHashCode() != c.GetHashCode())
                    {
                        cycle.RemoveLast();
                    }
                    return cycle;
                }
                visited.Add(c);
            }
        }
        public string GenerateDot(Func<TNode, string> nodeName, Func<TNode, string> nodeStyle)
        {
            var sb = new StringBuilder();
            sb.Append("digraph {\n");

            // Each node is written as a statement with its style in brackets, then one edge
            // statement per destination, duplicates included.
            foreach (TNode node in _nodes)
            {
                string name = nodeName(node);
                string style = nodeStyle(node);
                sb.AppendFormat("   {0} [{1}];\n", name, style);
                foreach (string dest in GetDestinations(node).Select(nodeName))
                {
                    sb.AppendFormat("   {0} -> {1};\n", name, dest);
                }
            }

            sb.Append("}\n");
            return sb.ToString();
        }
    }
}
