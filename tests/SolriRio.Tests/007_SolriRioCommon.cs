/*
 * Exercises the SolriRio.Common containers, hashtables, heaps, trees, graphs, regular expressions,
 * streams, parser, string lists, vectors, bit fields and drawing helpers through their public
 * calls. Most areas get one broad test, and later tests pin down particular cases. Small helpers
 * turn results into something easy to compare: Items and Strings join list contents, Read returns
 * what a stream gives as ASCII, Png reopens a TBitmap with System.Drawing so pixel colours can be
 * checked, and Match returns a regular-expression match position with its length. Each test builds
 * its own objects, and no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using Xunit;

namespace SolriRio.Tests
{
    public class Common007
    {
        /// <summary>
        /// Concatenates each node's Item in walking order, so nodes a, b and c give "abc".
        /// </summary>
        static string Items(TGCustomLinkedList l) { var s = ""; foreach (TSQNode n in l) s += n.Item; return s; }
        static string Strings(TStrings l) => string.Join(",", Enumerable.Range(0, l.Count).Select(i => l[i]));
        /// <summary>
        /// Decodes only the byte count Read returned, so a read near the end gives a shorter
        /// string. Asking for 10 bytes of "abc" gives "abc".
        /// </summary>
        static string Read(TStream s, int n) { var b = new byte[n]; return System.Text.Encoding.ASCII.GetString(b, 0, s.Read(ref b, 0, n)); }
        /// <summary>
        /// Goes through a temp PNG file so GetPixel can read the bitmap's colours.
        /// </summary>
        static System.Drawing.Bitmap Png(TBitmap b) { var f = System.IO.Path.GetTempFileName() + ".png"; b.SaveToFile(f); return new System.Drawing.Bitmap(f); }
        /// <summary>
        /// len starts at 0 and Match fills it through ref. The return value is the 1-based match
        /// position, or 0 for no match: "b[aeiou]+t" in "a boot" gives 3 with length 4.
        /// </summary>
        static int Match(string pattern, string text, out int len, bool all = false)
        {
            len = 0;
            return new TGRegularExpression(pattern).Match(text, ref len, all);
        }

        // 1
        [Fact]
        public void LinkedList_InsertFindDelete()
        {
            var l = new TGLinkedList();
            l.Add("a"); l.Add("c");
            // NewNode gives a blank node. Insert puts it before the node holding c and returns it,
            // so setting its Item afterwards gives a, b, c.
            l.Insert(l.NewNode(), l.FindItem("c")).Item = "b";
            Assert.Equal("abc", Items(l));
            // IndexOfItem counts from 0.
            Assert.Equal(1, l.IndexOfItem("b"));
            l.Delete(l.FindItem("a"));
            Assert.Equal("bc", Items(l));
            Assert.Equal(2, l.Count);
        }

        // 2
        [Fact]
        public void QueueStackAndStringQueue()
        {
            var q = new TGQueue(); var s = new TGStack(); var sq = new TGStringQueue();
            // The same three pushes show each order: the queue gives back the first pushed, the
            // stack the last, and the string queue finds strings by index from 0.
            foreach (var x in new[] { "1", "2", "3" }) { q.Push(x); s.Push(x); sq.PushString(x); }
            Assert.Equal("1", q.Pop());
            Assert.Equal("3", s.Pop());
            Assert.Equal(1, sq.IndexOfString("2"));
            Assert.Equal("1", sq.PopString());
            var d = new TGDoublyLinkedList(); d.Add("x"); d.Add("y");
            // After two appends the tail's Previous link points back at x.
            Assert.Equal("x", ((TSQDoubleNode)d.Tail).Previous.Item);
        }

        // 3
        [Fact]
        public void PriorityQueues_PopLowestPriorityFirst()
        {
            var pq = new TGPriorityQueue(); var ps = new TGPriorityStringQueue();
            // Pairs of value and priority, with each priority 1, 3 and 5 used twice and pushed out
            // of priority order.
            var input = new[] { ("x1", 1), ("y5a", 5), ("m3a", 3), ("y5b", 5), ("m3b", 3), ("x1b", 1) };
            foreach (var (v, p) in input) { pq.PushP(v, p); ps.PushItemP(v, null, p); }
            // equal priorities pop in their order of insertion
            Assert.Equal("x1 x1b m3a m3b y5a y5b", string.Join(" ", input.Select(_ => pq.Pop())));
            // Select only serves to pop once per input element. PushItemP gets a null object and
            // pops by the same rule as PushP.
            Assert.Equal("x1 x1b m3a m3b y5a y5b", string.Join(" ", input.Select(_ => ps.PopString())));
        }

        // 4
        [Fact]
        public void ListBasedStacksAndQueues()
        {
            // The list-based TQ types keep the same orders: the queues give back p first, and the
            // stacks give back q first.
            var q = new TQQueue(); var s = new TQStack(); var sq = new TQStringQueue(); var ss = new TQStringStack();
            foreach (var x in new[] { "p", "q" }) { q.Push(x); s.Push(x); sq.PushString(x); ss.PushString(x); }
            Assert.Equal("p", q.Pop()); Assert.Equal("q", s.Pop());
            Assert.Equal("p", sq.PopString()); Assert.Equal("q", ss.PopString());
        }

        // 5
        [Fact]
        public void Hashtables_GrowAndHashEveryWay()
        {
            // Starts at capacity 11 with load factor 0.75. A hundred Puts must grow the table past
            // 11 while keeping every key, so 99 still maps to 198.
            var hi = new TGHashIntTable(11u, 0.75f, 47u);
            for (int i = 0; i < 100; i++) hi.Put(i, i * 2);
            Assert.Equal(198, hi.Get(99));
            Assert.True(hi.Capacity > 11);
            // Runs the same Put, Remove and Get sequence under every TGHashType value, so each
            // hashing choice must keep keys findable after a removal. "three" has length 5.
            foreach (TGHashType t in Enum.GetValues(typeof(TGHashType)))
            {
                var hs = new TGStringHashtable(101u, 0.75f) { HashType = t };
                foreach (var w in "one two three four".Split(' ')) hs.Put(w, w.Length);
                hs.Remove("two");
                Assert.Equal(5, hs.Get("three"));
                Assert.False(hs.ContainsKey("two"));
            }
            // Get of a missing key throws EGHashtableError instead of returning a default.
            Assert.Throws<EGHashtableError>(() => new TGHashtable(101u, 0.75f).Get("missing"));
        }

        // 6
        [Fact]
        public void InterfaceHashtables()
        {
            var ih = new TIHashTable(101u, 0.75f); var ish = new TIStringHashTable(11u, 0.75f, 47u);
            var v = new TRSVector(1, 2, 3);
            ih.Put(7, v); ish.Put("v", v);
            // One table is keyed by integer and the other by string. Both must return the very
            // object that was stored, not a copy.
            Assert.Same(v, ih.Get(7)); Assert.Same(v, ish.Get("v"));
            Assert.Equal(1, ish.Count);
            // Both Get and Remove of a missing key throw.
            Assert.Throws<EGHashtableError>(() => ih.Get(99)); Assert.Throws<EGHashtableError>(() => ih.Remove(99));
            Assert.True(ih.ContainsItem(v)); Assert.True(ish.ContainsItem(v));
            // Assign copies each key and its object from the string table into the string list, so
            // with one entry index 0 holds v.
            var sl = new TStringList(); sl.Assign(ish);
            Assert.Same(v, sl.get_Objects(0));
        }

        // 7
        [Fact]
        public void HeapsAndPriorityQueues()
        {
            var ipq = new TIntPriorityQueue();
            // Pushed in the order 5 1 4 2 3 and popped in increasing priority.
            foreach (var p in new[] { 5, 1, 4, 2, 3 }) ipq.Push("v" + p, p);
            Assert.Equal("v1 v2 v3 v4 v5", string.Join(" ", Enumerable.Range(0, 5).Select(_ => ipq.Pop())));
            var nums = new[] { 56, 19, 42, 64, 71, 88, 23, 7, 35, 11, 5, 3 };
            // The comparison works on the items themselves, so this queue has no separate priority
            // value.
            var iq = new TIPriorityQueue((a, b) => ((int)a).CompareTo((int)b));
            foreach (var p in nums) { ipq.Push(p, p); iq.Push(p); }
            // Order is switched only after all the pushes, yet the pops come out largest first, so
            // changing Order also reorders items already held.
            ipq.Order = THeapOrder.hpDecreasing; iq.Order = THeapOrder.hpDecreasing;
            var desc = nums.OrderByDescending(p => p).ToArray();
            Assert.Equal(desc, nums.Select(_ => (int)ipq.Pop())); Assert.Equal(desc, nums.Select(_ => (int)iq.Pop()));
            foreach (var p in new[] { 8, 6, 5, 4 }) { ipq.Push(p, p); iq.Push(p); }
            // Push returns a handle, and ModifyPriority returns the index where the item settles.
            // With the heap holding 8, 6, 5 and 4 in decreasing order, the new item raised from 1
            // to 7 moves above 6 and stops under 8, at index 1.
            Assert.Equal(1, ipq.ModifyPriority(ipq.Push(1, 1), 7));
            // Here the priority is the item itself, so Item is changed first and ModifyPriority
            // only moves the item into place.
            var ie = iq.Push(1); ie.Item = 7; Assert.Equal(1, iq.ModifyPriority(ie));
            var fq = new TFloatPriorityQueue(); foreach (var p in new[] { 1f, 5f, 6f, 7f }) fq.Push(p, p);
            // In increasing order over 1, 5, 6 and 7, the 8 lowered to 3 moves above 5 and stops
            // under 1, at index 1.
            Assert.Equal(1, fq.ModifyPriority(fq.Push(8f, 8f), 3f));
            var heap = new TPriorityQueue((a, b) => ((int)a).CompareTo((int)b));
            foreach (var x in new object[] { 9, 3, 7 }) heap.Push(x);
            Assert.Equal(3, heap.Pop());
            foreach (var x in new object[] { 10, 11 }) heap.Push(x);
            // Holding 7, 9, 10 and 11, the 12 changed to 8 moves above 9 and stops under 7, at
            // index 1.
            var he = heap.Push(12); he.Item = 8; Assert.Equal(1, heap.ModifyPriority(he));
            // Built on TQQueue's metaclass, so items of equal priority keep their adding order: a
            // and a2, then b and b2.
            var list = new TPriorityList(TQQueue.MetaClass.Instance);
            list.Add("b", 2); list.Add("a", 1); list.Add("a2", 1); list.Add("b2", 2);
            Assert.Equal("a a2 b b2", string.Join(" ", Enumerable.Range(0, 4).Select(i => list.get_Item(i))));
            // Delete(0) returns the removed item, so four deletes give back the same order and
            // empty the list.
            Assert.Equal("a a2 b b2", string.Join(" ", Enumerable.Range(0, 4).Select(_ => list.Delete(0))));
            list.Add("a1", 1); list.Add("b1", 2); list.Add("b2", 2);
            list.SetItem(0, "A1");
            // SetItem replaces the value at an index. The get_Item(2) in between must not change
            // which item index 0 refers to, so the result is A b1 b2.
            list.get_Item(2); list.SetItem(0, "A");
            Assert.Equal("A b1 b2", string.Join(" ", Enumerable.Range(0, 3).Select(i => list.get_Item(i))));
            var ih = new TIntHeap(); foreach (var s in new[] { "a", "b", "c" }) ih.Add(s, 1);
            var fh = new TFloatHeap(); foreach (var s in new[] { "a", "b", "c" }) fh.Add(s, 1f);
            // The three items share priority 1, and IndexOf finds c by value and priority at index
            // 2, its adding position.
            Assert.Equal(2, ih.IndexOf("c", 1)); Assert.Equal(2, fh.IndexOf("c", 1f));
        }

        // 8
        [Fact]
        public void Trees_TraverseAndBalance()
        {
            var t = new TGBinaryTree();
            // Builds b with children a and c by hand, so an in-order walk gives abc.
            t.Root = (TGBinaryTreeNode)t.NewNode(); t.Root.Item = "b";
            t.Root.AddLeftChild().Item = "a"; t.Root.AddRightChild().Item = "c";
            var walk = "";
            t.Traverse(t.Root, (n, tag) => walk += ((TGBinaryTreeNode)n).Item, TTraversalOrder.toInOrder, null);
            Assert.Equal("abc", walk);
            // FindItemNode returns the node itself, the same object as Root.Right.
            Assert.Same(t.Root.Right, t.FindItemNode(t.Root, "c", TTraversalOrder.toPreOrder));
            var avl = new TGHeightBalancedTree();
            // Priorities 1..7 are added in rising order, and balancing keeps the middle one, 4, at
            // the root.
            for (int p = 1; p <= 7; p++) avl.Add("i" + p, p);
            Assert.Equal(4, avl.Root.Priority);
            // Deleting the root by item and priority leaves the other six still in sorted order.
            avl.Delete("i4", 4);
            var order = new List<int>();
            avl.Traverse(avl.Root, (n, tag) => order.Add(((TGHeightBalancedTreeNode)n).Priority), TTraversalOrder.toInOrder, null);
            Assert.Equal(new[] { 1, 2, 3, 5, 6, 7 }, order);
            var rl = new TGHeightBalancedTree();
            // Adding 60 under 70 makes the root two levels heavier on the right through a
            // right-left path, so 70 becomes the root with 50, 30 and 60 on its left. Adding 95
            // then makes 80 right-heavy, and a single rotation lifts 90 to Root.Right.
            foreach (var p in new[] { 50, 30, 80, 70, 90, 60, 95 }) rl.Add("r" + p, p);
            Assert.Equal((TBalanceFactor)0, rl.Root.Left.BalanceFactor);
            Assert.Equal(90, rl.Root.Right.Priority);
            var nt = new TGTree(); nt.Root = new TGTreeNode(nt, "r", TGCustomTreeNode.TCreateFlag.False);
            // Three nodes are made with TCreateFlag.False and linked with AddChild. y, added last,
            // has no children, so IsLeaf holds.
            nt.Root.AddChild(new TGTreeNode(nt, "x", TGCustomTreeNode.TCreateFlag.False)).AddChild(new TGTreeNode(nt, "y", TGCustomTreeNode.TCreateFlag.False));
            Assert.True(nt.IsLeaf(nt.FindItemNode(nt.Root, "y", TTraversalOrder.toPreOrder)));
            Assert.Equal(3, nt.Count);
        }

        // 9
        [Fact]
        public void Graphs_TopologicalOrderAndShortestPath()
        {
            // A directed graph with edges c→b and b→a, so the only topological order is c, b, a.
            var g = new TGLabelGraph(null) { Directed = true };
            foreach (var c in "a b c".Split(' ')) g.CreateNode(c);
            g.FindNode("c").AddEdge(g.FindNode("b")); g.FindNode("b").AddEdge(g.FindNode("a"));
            Assert.Equal("c,b,a", Strings(g.TopologicalOrder(null)));
            Assert.True(g.Acyclic);
            var a = g.FindNode("a");
            // A second node named a is refused with EListError and this message. The first a, the
            // node count and the order all stay as they were.
            Assert.Equal("Duplicate node captions are not allowed", Assert.Throws<EListError>(() => g.CreateNode("a")).Message);
            Assert.Same(a, g.FindNode("a"));
            Assert.Equal(3, g.NodeCount);
            Assert.Equal("c,b,a", Strings(g.TopologicalOrder(null)));
            // The edge a→c closes the cycle c→b→a→c, so Acyclic becomes false.
            g.FindNode("a").AddEdge(g.FindNode("c"));
            Assert.False(g.Acyclic);
            // Removing a also removes its edges, so b's out-degree falls to 0.
            Assert.True(g.RemoveNode("a"));
            Assert.Null(g.FindNode("a")); Assert.Equal(0, g.FindNode("b").OutDegree); Assert.Equal(2, g.NodeCount);
            // Extract detaches c and returns it: its Graph is null and b loses its in-edge from c.
            var cn = g.Extract("c");
            Assert.Equal("c", cn.Caption); Assert.Null(cn.Graph); Assert.Equal(0, g.FindNode("b").InDegree); Assert.Equal(1, g.NodeCount);
            var w = new TGGraph(null);
            var n = "A B C".Split(' ').Select(c => new TWeightedNode(w) { Caption = c }).ToArray();
            ((TWeightedEdge)n[0].AddEdge(n[1])).Weight = 5; ((TWeightedEdge)n[0].AddEdge(n[2])).Weight = 1; ((TWeightedEdge)n[2].AddEdge(n[1])).Weight = 2;
            w.ShortestPath(n[0]);
            // ShortestPath stores each node's distance from A in its Weight. B via C costs 1 + 2 =
            // 3, which beats the direct 5.
            Assert.Equal(3, n[1].Weight);
        }

        [Fact]
        public void Graphs_LabelGraphRemoveNodeOfUnknownCaption()
        {
            var g = new TGLabelGraph(null);
            foreach (var c in "c d e".Split(' ')) g.CreateNode(c);
            // An unknown caption and a second removal of c both return false and leave the nodes
            // alone.
            Assert.False(g.RemoveNode("zebra"));
            Assert.True(g.RemoveNode("c"));
            Assert.False(g.RemoveNode("c"));
            Assert.Equal(2, g.NodeCount); Assert.NotNull(g.FindNode("d"));
        }

        [Fact]
        public void Graphs_RemoveWeightedNode()
        {
            var w = new TGGraph(null) { Directed = true };
            var n = "a b c".Split(' ').Select(c => new TWeightedNode(w) { Caption = c }).ToArray();
            n[0].AddEdge(n[1]); n[1].AddEdge(n[2]);
            // Removing the middle of a→b→c clears both a's out-edge and c's in-edge.
            Assert.True(w.RemoveNode(n[1]));
            Assert.Equal(2, w.NodeCount); Assert.Equal(0, n[0].OutDegree); Assert.Equal(0, n[2].InDegree);
            ((TWeightedEdge)n[0].AddEdge(n[2])).Weight = 4;
            // Only the new edge a→c with weight 4 remains, so c's distance is 4.
            w.ShortestPath(n[0]);
            Assert.Equal(4, n[2].Weight);
        }

        [Fact]
        public void Graphs_AssignKeepsEdgesOfNodesThatShareACaption()
        {
            var src = new TGGraph(null) { Directed = true };
            // Two nodes share the caption a, and only the second has an edge. The copy must keep
            // that edge on the second node, giving out-degrees 0 1 0.
            var n = "a a b".Split(' ').Select(c => new TWeightedNode(src) { Caption = c }).ToArray();
            n[1].AddEdge(n[2]);
            var copy = new TGGraph(null);
            copy.Assign(src);
            Assert.Equal("0 1 0", string.Join(" ", Enumerable.Range(0, 3).Select(i => copy[i].OutDegree)));
        }

        // 10
        [Fact]
        public void ActivityNetwork_CriticalPath()
        {
            var net = new TActivityNetwork(null) { Directed = true };
            var e = "s m f".Split(' ').Select(c => new TAOEEvent(net) { Caption = c }).ToArray();
            // Tasks long (s→m, 4), short (s→f, 3) and last (m→f, 2). The longest path, s→m→f,
            // takes 4 + 2 = 6, which becomes the time, and its tasks are the critical ones.
            foreach (var (f, t, w, name) in new[] { (0, 1, 4, "long"), (0, 2, 3, "short"), (1, 2, 2, "last") })
            {
                var task = (TAOETask)e[f].AddEdge(e[t]); task.Weight = w; task.Name = name;
            }
            int time = 0;
            var critical = net.GetCriticalActivities(e[0], e[2], null, ref time);
            Assert.Equal(6, time);
            Assert.Equal("long,last", Strings(critical));
            net = new TActivityNetwork(null) { Directed = true };
            e = Enumerable.Range(1, 6).Select(i => new TAOEEvent(net) { Caption = "E" + i }).ToArray();
            // The event numbers are 0-based indexes into e, so index 0 is E1.
            foreach (var (f, t, w) in new[] { (0, 1, 4), (0, 2, 2), (1, 3, 3), (2, 3, 6), (1, 4, 5), (3, 5, 2), (4, 5, 1) })
                ((TAOETask)e[f].AddEdge(e[t])).Weight = w;
            // From E2 to E5 the only route is the direct task of weight 5, so the result lists E2
            // and E5 and the time is 5.
            Assert.Equal("E2,E5", Strings(net.GetEarliestCompletionTime(e[1], e[4], null, ref time)));
            Assert.Equal(5, time);
            // From E1 to E5 the only route is E1→E2→E5, so the time written back through ref is 4
            // + 5 = 9.
            net.GetEarliestCompletionTime(e[0], e[4], null, ref time);
            Assert.Equal(9, time);
        }

        // 11
        [Fact]
        public void RegularExpression_ParsesAndMatches()
        {
            // "boot" matches b, oo, t starting at position 3, four characters long.
            Assert.Equal(3, Match("b[aeiou]+t", "a boot", out int len)); Assert.Equal(4, len);
            // ^ anchors the match at the start, so the ab inside cab gives 0.
            Assert.Equal(0, Match("^ab", "cab", out _));
            // The match starts with x at 2 and then takes yz and w up to the end, so its length is
            // 4.
            Assert.Equal(2, Match("x(yz|w)*$", "axyzw", out len)); Assert.Equal(4, len);
            Assert.True(new TGRegularExpression("[0-9]+(\\.[0-9]+)?").ExactMatch("3.14"));
            // ExactMatch needs the whole text to match, and b lies in a-c, so the negated class
            // fails.
            Assert.False(new TGRegularExpression("[^a-c]").ExactMatch("b"));
            // With CaseSensitive false, ABC matches abc at position 1.
            Assert.Equal(1, new TGRegularExpression("ABC") { CaseSensitive = false }.Match("abc", false));
        }

        [Fact]
        public void RegularExpression_ReportsBadPatterns()
        {
            foreach (var bad in new[] { "(ab", "[ab", "a)", "*a" })
                Assert.Throws<ERXException>(() => new TGRegularExpression(bad));
            Assert.Equal("Missing ']' in the expression", Assert.Throws<ERXException>(() => new TGRegularExpression("[ab")).Message);
        }

        // 12
        [Fact]
        public void TextStream_WritesAndReadsTokens()
        {
            var mem = new TMemoryStream();
            var w = new TGTextStream(mem);
            // Put calls chain by returning the stream. What gets written is n, a space, 12, an end
            // of line, and then end as a line of its own.
            w.Put("n").PutSpace().Put(12).PutEOL().PutLine("end");
            w.Dispose();
            mem.Position = 0;
            var r = new TGTextStream(mem);
            Assert.Equal("n", r.GetToken());
            Assert.Equal(12, r.GetInteger());
            // After GetInteger, GetLine takes the rest of the first line, so the next GetLine
            // returns end.
            r.GetLine();
            Assert.Equal("end", r.GetLine());
            var hello = new TStringStream("hello world");
            // Reads three bytes through a 16-byte buffer and then resizes the buffer mid-stream.
            // The next GetLine resumes right after hel, and the underlying string is left
            // unchanged.
            var t = new TGTextStream(hello) { BufferSize = 16 };
            var three = new byte[3];
            t.Read(ref three, 0, 3);
            t.BufferSize = 32;
            Assert.Equal("hello world", hello.DataString);
            Assert.Equal("lo world", t.GetLine());
            // Under both a large and a small buffer, a 4-byte read leaves the position at 4, so
            // TWO overwrites two in place and Close writes it to s.
            foreach (var size in new uint[] { 8192, 16 })
            {
                var s = new TStringStream("one two three four");
                var b = new TGBufferStream(s) { BufferSize = size };
                var four = new byte[4];
                b.Read(ref four, 0, 4);
                b.Write(System.Text.Encoding.ASCII.GetBytes("TWO"), 0, 3);
                b.Close();
                Assert.Equal("one TWO three four", s.DataString);
            }
            var greek = new TStringStream("alpha beta gamma delta");
            var gb = new TGBufferStream(greek);
            // AL overwrites al at 0. The read then continues from 2 and gives "pha ", and the next
            // write lands at 6, over b. Close puts both writes into greek.
            gb.Write(System.Text.Encoding.ASCII.GetBytes("AL"), 0, 2);
            Assert.Equal("pha ", Read(gb, 4));
            gb.Write(System.Text.Encoding.ASCII.GetBytes("B"), 0, 1);
            gb.Close();
            Assert.Equal("ALpha Beta gamma delta", greek.DataString);
            var digits = new TGBufferStream(new TStringStream("0123456789"));
            // Seeking -3 from the end of ten bytes gives position 7, and the read returns the last
            // three digits.
            Assert.Equal(7, digits.Seek(-3, TSeekOrigin.soEnd));
            Assert.Equal("789", Read(digits, 3));
            // Tokens with the same DataType but different Text are not equal.
            Assert.False(new TBaseStreamToken { DataType = 1, Text = "subtotal" }.Equals(new TBaseStreamToken { DataType = 1, Text = "total" }));
        }

        // 13
        [Fact]
        public void Parser_SplitsOnDelimiters()
        {
            // Each character in Delimiters splits the text, and the empty piece between ;; gives
            // no token, so there are three tokens.
            var p = new TGParser("a,b;;c") { Delimiters = ",;" };
            var t = new List<string>();
            for (bool ok = p.First(); ok; ok = p.Next()) t.Add(p.Token);
            Assert.Equal(new[] { "a", "b", "c" }, t);
            Assert.Equal(3, p.TokenCount);
            var last = new TGParser("a b") { Position = 3 };
            // Next, started from Position 3, still returns b as the token.
            Assert.True(last.Next());
            Assert.Equal("b", last.Token);
        }

        // 14
        [Fact]
        public void InterfaceLists_AndTheDemoCapacity()
        {
            // Built over a given four-slot array. Enumeration returns the items in the order they
            // were added.
            var l = new TIList(new object[4], 4);
            l.Add("x"); l.Add("y");
            var seen = ""; foreach (var o in l) seen += o;
            Assert.Equal("xy", seen);
            var q = new TIQueue(); q.Push("1"); q.Push("2");
            Assert.Equal("1", q.Pop());
            var f = new TIFixedList();
            // TIFixedList accepts 25 items, and the 26th Add throws.
            for (int i = 0; i < 25; i++) f.Add(i);
            Assert.ThrowsAny<Exception>(() => f.Add(25));
        }

        // 15
        class Owner : IStringsOwner
        {
            /// <summary>
            /// Counts StringsChanging calls, and every other callback does nothing.
            /// </summary>
            public int Changing;
            public void StringsChanging(object Sender) => Changing++;
            public void StringsChanged(object Sender) { }
            public void Put(object Sender, int Index, string s) { }
            public void PutObject(object Sender, int Index, object AObject) { }
            public void DeleteObject(object Sender, int Index) { }
            public void ClearStrings(object Sender) { }
        }

        [Fact]
        public void StringListsAndCollections()
        {
            // Sorted with dupIgnore, so the second b is dropped and the rest come out sorted.
            var s = new TGStringList { Sorted = true, Duplicates = TDuplicates.dupIgnore };
            foreach (var w in "b a b c".Split(' ')) s.AddObject(w, null, null);
            Assert.Equal("a,b,c", Strings(s));
            int changing = 0, changed = 0;
            s.OnChanging += o => changing++; s.OnChange += o => changed++;
            // BeginUpdate and EndUpdate fold the two Adds into a single OnChanging and a single
            // OnChange.
            s.BeginUpdate(); s.Add("d"); s.Add("e"); s.EndUpdate();
            Assert.Equal((1, 1), (changing, changed));
            var unsorted = new TGStringList();
            // The third argument is the string's data, which the indexer s[i] returns, while
            // get_Strings gives the text.
            unsorted.AddObject("pear", null, 1); unsorted.AddObject("apple", null, 2);
            // Assign into a sorted list re-sorts the strings and keeps each string's data:
            // apple=2, pear=1.
            s.Assign(unsorted);
            Assert.Equal("apple=2,pear=1", string.Join(",", Enumerable.Range(0, s.Count).Select(i => s.get_Strings(i) + "=" + s[i])));
            var sfc = new TSFCList { CaseSensitive = false };
            foreach (var w in "Pear Apple fig".Split(' ')) sfc.Add(w);
            // IndexOf follows CaseSensitive at call time, so apple finds Apple at 1 only while
            // CaseSensitive is false.
            Assert.Equal(1, sfc.IndexOf("apple"));
            sfc.CaseSensitive = true;
            Assert.Equal(-1, sfc.IndexOf("apple"));
            var owner = new Owner(); sfc.Owner = owner;
            // With an owner set, the update bracket reports a single StringsChanging for the two
            // Adds.
            sfc.BeginUpdate(); sfc.Add("kiwi"); sfc.Add("lime"); sfc.EndUpdate();
            Assert.Equal(1, owner.Changing);
            var m = new TMaxCountStrings { MaxCount = 2 };
            m.Add("a"); m.Add("b");
            // An Add beyond MaxCount 2 throws EStringListError.
            Assert.Throws<EStringListError>(() => m.Add("c"));
            var c = new TGCollection(null, TGCollectionItem.MetaClass.Instance);
            c.Add();
            Assert.Equal(1, c.Count);
            int next = 0; var v = new Dictionary<TCollectionItem, int>();
            // Gives each collection item a value the first time it is seen, taken from next, and
            // remembers it, since the items carry no value of their own.
            int Val(TCollectionItem i) => v.TryGetValue(i, out var x) ? x : v[i] = next;
            var sc = new TSortedCollection(null, TGCollectionItem.MetaClass.Instance) { SortOrder = TSortOrder.soDescending };
            // OnCompare orders items by those values, and soDescending reverses the order.
            sc.OnCompare += (o, a, b) => Val(a) - Val(b);
            foreach (var n in new[] { 2, 9, 4 }) { next = n; Val(sc.Add()); }
            sc.Sort();
            // next is set before Add because inserting into the sorted collection compares the new
            // item, and that first comparison gives it 3. It lands in place, giving 9 4 3 2.
            next = 3; sc.Add();
            Assert.Equal("9 4 3 2", string.Join(" ", sc.Cast<TCollectionItem>().Select(Val)));
        }

        // 16
        [Fact]
        public void RecentFiles_MostRecentFirst()
        {
            var r = new TRecentFiles { MaxCount = 2 };
            // Pushing a again moves it to the front instead of adding a copy. With the cap of 2, c
            // then pushes b out: b,a becomes a,b and then c,a.
            foreach (var f in new[] { "a", "b", "a", "c" }) r.Push(f);
            Assert.Equal("c,a", Strings(r));
            // DeleteOldest removes and returns the last name, a.
            Assert.Equal("a", r.DeleteOldest());
        }

        // 17
        [Fact]
        public void ListCollection_FirstAndLastThat()
        {
            var l = new TListCollection();
            foreach (var x in new object[] { 1, 2, 3, 4 }) l.Add(x);
            // FirstThat gives the first item passing the test, 3. LastThat scans from the end, so
            // it gives 2, the last even number below 4.
            Assert.Equal(3, l.FirstThat(o => (int)o > 2));
            Assert.Equal(2, l.LastThat(o => (int)o % 2 == 0 && (int)o < 4));
        }

        // 18
        [Fact]
        public void Vectors()
        {
            var a = new TRSVector(1, 0, 0);
            // The cross product of x and y is z, and ToCommaString prints it with two decimals.
            Assert.Equal("0.00, 0.00, 1.00", new TRSVector(a).CrossProduct(new TRSVector(0, 1, 0)).ToCommaString());
            Assert.Equal(5f, new TRSVector(3, 4, 0).Length());
            // Setting the XY angle to 90 degrees turns the vector within that plane and keeps its
            // XY length. (3,4) has length 5, so it becomes (0,5) while Z stays 12.
            var turned = new TRSVector(3, 4, 12); turned[T2DAxis.XYAxis] = 90;
            Assert.Equal(0, turned.X, 3); Assert.Equal(5, turned.Y, 3); Assert.Equal(12, turned.Z, 3);
            // set_AngleInRad takes radians, so π/2 turns (2,0) into (0,2).
            var rad = new TRSVector(2, 0, 0); rad.set_AngleInRad(T2DAxis.XYAxis, (float)Math.PI / 2);
            Assert.Equal(0, rad.X, 3); Assert.Equal(2, rad.Y, 3);
            // Add() with no argument still adds an entry.
            var l = new TRSVectorList(); l.Add(a); l.Add();
            Assert.Equal(2, l.Count);
        }

        // 19
        [Fact]
        public void EncodedBits_RoundTrip()
        {
            var b = new TRSEncodedBits { Size = 48 };
            // With 48 bits, a 10-bit integer goes at bit 0 and a 16-bit string at bit 16. 777 fits
            // in 10 bits, whose largest value is 1023.
            b.set_AsInteger(0, 10, 777);
            b.set_AsString(16, 16, "hi");
            Assert.Equal(777, b.get_AsInteger(0, 10));
            Assert.Equal("hi", (string)b.get_AsString(16, 16));
            var f = new TRSEncodedBits { Size = 112 };
            f.set_AsFloat(0, 32, 0.75f); f.set_AsDouble(40, 64, 0.75);
            // The 255 bytes sit right after the float (bits 32..39) and right after the double
            // (bits 104..111). They must survive the float and double being rewritten, so each
            // write touches only its own bit range.
            f.set_AsByte(32, 8, 255); f.set_AsByte(104, 8, 255);
            Assert.Equal(0.75f, f.get_AsFloat(0, 32)); Assert.Equal(0.75, f.get_AsDouble(40, 64));
            f.set_AsFloat(0, 32, 0.75f); f.set_AsDouble(40, 64, 0.75);
            Assert.Equal(255, f.get_AsByte(32, 8)); Assert.Equal(255, f.get_AsByte(104, 8));
            // PreserveSignBit keeps a tiny negative float within 0.1 % of its value, and storing
            // 1e20 raises OverflowException.
            var signed = new TRSEncodedBits { Size = 32, PreserveSignBit = true };
            signed.set_AsFloat(0, 32, -1e-20f);
            Assert.InRange(signed.get_AsFloat(0, 32) / -1e-20f, 0.999f, 1.001f);
            Assert.Throws<OverflowException>(() => signed.set_AsFloat(0, 32, 1e20f));
        }

        // 20
        [Fact]
        public void Graphics_DrawAndColourMaths()
        {
            var bmp = new TBitmap(60, 40);
            bmp.Canvas.Brush.Color = TColor.clRed;
            // A 3D rectangle filled with the brush colour, so the middle pixel is pure red.
            RSGraphics.DrawShape(bmp.Canvas, new TRect(0, 0, 60, 40), (TGraphic)null, TRSShapeStyle.ss3DRectangle);
            var png = System.IO.Path.GetTempFileName();
            bmp.SaveToFile(png);
            using (var img = new System.Drawing.Bitmap(png))
                Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0).ToArgb(), img.GetPixel(30, 20).ToArgb());
            Assert.Equal(128, RSGraphics.ColorToRGB(TColor.clTeal).G);
            // cpLeft gives the middle of the left side, so y is 50 / 2 = 25.
            Assert.Equal(25, RSGraphics.GetPointOnRect(new TRect(0, 0, 100, 50), TConnectionPoint.cpLeft).Y);
            // Wrapping this text at 40 pixels inserts a CR LF.
            Assert.Contains("\r\n", RSGraphics.WrapCanvasText(bmp.Canvas, "one two three four five six", 40));
            var fb = new TBitmap(110, 110);
            // With a 10-pixel border, the returned inner rect is inset by 10 on each side, turning
            // 10..100 into 20..90. Pixel (12, 50), inside the border, is red.
            var inner = RSGraphics.DrawShape(fb.Canvas, new TRect(10, 10, 100, 100), (TImageList)null, -1, TRSShapeStyle.ssImage, TRSShapeStyle.ss3DRectangle, true, TColor.clRed, TColor.clBlue, 10);
            Assert.Equal((20, 20, 90, 90), (inner.Left, inner.Top, inner.Right, inner.Bottom));
            using (var img = Png(fb))
                Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0).ToArgb(), img.GetPixel(12, 50).ToArgb());
            var red = new[] { TColor.clRed };
            var pr = new TBitmap(200, 20);
            // Uses the same values as the first pie, halfway through its range, so in a rect 200
            // wide the fill ends near x 100: x 90 is red and x 110 is not.
            RSGraphics.ProgressRect(pr.Canvas, new TRect(0, 0, 200, 20), 0, 100, 50, 150, red, true, 10, TShape.sRect, TShapeOrientation.soUp, false, 0, 0, TProgressOrientation.poHorizontal, TProgressDirection.pdForward, TProgressDisplayType.dtAllProgress);
            var pie = new TBitmap(200, 100);
            // over 50..150 at 100, and at 50 % in a rect that does not start at (0,0): the upper half
            RSGraphics.ProgressPie(pie.Canvas, new TRect(0, 0, 100, 100), 0, 100, 50, 150, red, true, 2, 0, TProgressDirection.pdForward, TProgressDisplayType.dtAllProgress);
            RSGraphics.ProgressPie(pie.Canvas, new TRect(100, 0, 200, 100), 0, 50, 0, 100, red, true, 2, 0, TProgressDirection.pdForward, TProgressDisplayType.dtAllProgress);
            using (var img = Png(pr))
                Assert.Equal(new[] { true, false }, new[] { 90, 110 }.Select(x => img.GetPixel(x, 10).G == 0));
            using (var img = Png(pie))
                Assert.Equal(new[] { true, false, true, false }, new[] { (50, 25), (50, 75), (150, 25), (150, 75) }.Select(p => img.GetPixel(p.Item1, p.Item2).G == 0));
            var dg = new TBitmap(40, 20);
            // gdDownRight runs from black at the top left to white at the bottom right, and
            // gdUpLeft runs the other way. The red channel therefore reads 0, 128, 255 at the
            // first square's corners and the reverse in the second square.
            RSGraphics.DirectionGradient(dg.Canvas, new TRect(0, 0, 20, 20), new[] { TColor.clBlack, TColor.clWhite }, TGradientDirection.gdDownRight, 1);
            RSGraphics.DirectionGradient(dg.Canvas, new TRect(20, 0, 40, 20), new[] { TColor.clBlack, TColor.clWhite }, TGradientDirection.gdUpLeft, 1);
            using (var img = Png(dg))
                Assert.Equal(new[] { 0, 128, 255, 255, 128, 0 }, new[] { (0, 0), (19, 0), (19, 19), (20, 0), (39, 0), (39, 19) }.Select(p => (int)img.GetPixel(p.Item1, p.Item2).R));
        }

        // 21
        [Fact]
        public void DeltaFont_KeepsItsDeltas()
        {
            var orig = new TFont { Name = "Arial", Size = 10 };
            var d = new TRSDeltaFont(); d.Assign(orig);
            // The ref handler gives the delta font its original font.
            d.OnGetOriginalFont += (object sender, ref TFont f) => f = orig;
            // Size set on the delta font is a delta. UpdateNonDelta takes only the unchanged
            // properties from the new original, so Name follows to Courier New while Size stays
            // 20.
            d.Size = 20;
            orig.Name = "Courier New"; orig.Size = 8;
            d.UpdateNonDelta(orig);
            Assert.Equal("Courier New", d.Name);
            Assert.Equal(20, d.Size);
        }

        // 22
        [Fact]
        public void HintWindow_HidesAfterItsInterval()
        {
            // The interval is 10 ms. The hint is checked hidden only after a 50 ms wait and a
            // ProcessMessages call.
            var h = new TRSHintWindow(null) { Interval = 10 };
            h.ActivateHint(new TRect(0, 0, 100, 20), "tip");
            Assert.Equal("tip", h.get_Caption());
            Assert.True(h.Showing);
            System.Threading.Thread.Sleep(50);
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
            Assert.False(h.Showing);
        }

        // 23
        [Fact]
        public void HelperFunctions_PostFixAndRects()
        {
            var l = new TInterfaceList();
            foreach (var t in "2 * ( 3 + 4 )".Split(' ')) l.Add(t);
            // PostFix gets predicates for open, close and operand, and two precedence functions: (
            // scores 9 in the first and 0 in the second, * scores 1 in both and + 2. The first
            // element of the result is itself a list, read through IInterfaceList.
            var r = (IInterfaceList)HelperFunctions.PostFix(l, e => (string)e == "(", e => (string)e == ")", e => char.IsDigit(((string)e)[0]),
                e => (string)e == "(" ? 9 : (string)e == "*" ? 1 : 2, e => (string)e == "(" ? 0 : (string)e == "*" ? 1 : 2).Get(0);
            Assert.Equal("2 3 4 + *", string.Join(" ", Enumerable.Range(0, r.GetCount()).Select(i => r.Get(i))));
            var s = HelperFunctions.ScaleRect(new TRect(0, 0, 10, 10), 4, 2);
            Assert.Equal(-2, s.Left); Assert.Equal(11, s.Bottom);
            // ExtractWord counts from 0: index 2 is blue, index 5 is past the end and gives "",
            // and index 1, between ;;, is the empty word.
            Assert.Equal("blue", HelperFunctions.ExtractWord("red;green;blue", 2, ";"));
            Assert.Equal("", HelperFunctions.ExtractWord("red;green;blue", 5, ";"));
            Assert.Equal("", HelperFunctions.ExtractWord("red;;blue", 1, ";"));
        }

        // job 9: a label graph held as its base type extracts an unknown caption as null, keeping its nodes
        [Fact]
        public void Graphs_LabelGraphAsBaseExtractsUnknownCaption()
        {
            TGCustomGraph g = new TGLabelGraph(null);
            foreach (var c in "a b c".Split(' ')) g.CreateNode(c);
            Assert.Null(g.Extract("zebra"));
            Assert.Equal(3, g.NodeCount); Assert.NotNull(g.FindNode("a"));
        }

        // a node put in place of another is linked in, as head, middle or tail
        [Fact]
        public void LinkedLists_ReplacedNodeIsLinkedIn()
        {
            var l = new TGLinkedList();
            l.Add("a"); l.Add("b");
            // set_Node replaces b at index 1. The Add that follows goes after B, so the list's
            // tail now refers to the new node.
            l.set_Node(1, new TSQNode { Item = "B" });
            l.Add("c");
            Assert.Equal("aBc", Items(l));
            var d = new TGDoublyLinkedList();
            foreach (var x in new[] { "a", "b", "c" }) d.Add(x);
            // Replaces the head, then the tail, then the middle. The final Previous check shows
            // the new tail links back to the new middle.
            d.set_Node(0, new TSQDoubleNode { Item = "A" });
            d.set_Node(2, new TSQDoubleNode { Item = "C" });
            d.set_Node(1, new TSQDoubleNode { Item = "B" });
            Assert.Equal("ABC", Items(d));
            Assert.Equal("B", ((TSQDoubleNode)d.Tail).Previous.Item);
        }

        // a recent-files list whose cap was lowered drops its oldest names on the next push
        [Fact]
        public void RecentFiles_LoweredCapTrimsOnPush()
        {
            var r = new TRecentFiles();
            foreach (var f in new[] { "a", "b", "c" }) r.Push(f);
            r.MaxCount = 2;
            // After the next Push only two names remain, newest first: d then c.
            r.Push("d");
            Assert.Equal("d,c", Strings(r));
        }

        // custom sort follows its pivot; a sorted list assigned from another keeps each string's data and sorts by the taken comparison
        [Fact]
        public void InterfaceStringList_CustomSortAndSortedAssign()
        {
            var c = new TIStringList();
            foreach (var x in new[] { "c", "d", "b", "a" }) c.Add(x);
            // The comparer gets the list and two indexes and compares their strings by character
            // code.
            c.CustomSort((s, i, j) => string.CompareOrdinal(s.get_Strings(i), s.get_Strings(j)));
            Assert.Equal("a,b,c,d", Strings(c));
            // The source is case sensitive, so B sorts before a by character code. The sorted
            // destination takes that comparison and keeps B at 0.
            var src = new TIStringList { StringOpsType = TStringOpsType.soCaseSensitive };
            // The indexer sets each string's data, not its text.
            src.Add("B"); src[0] = "B data";
            src.Add("a"); src[1] = "a data";
            var dst = new TIStringList { Sorted = true };
            dst.Assign(src);
            Assert.Equal("B,a", Strings(dst));
            Assert.Equal("a data", dst[dst.IndexOf("a")]);
            Assert.Equal(0, dst.IndexOf("B"));
        }

        // Previous from past the last token walks back token by token and then stops
        [Fact]
        public void Parser_PreviousWalksBackFromTheEnd()
        {
            var p = new TGParser("a b");
            // Calls Next until it returns false, which leaves the parser past the last token.
            while (p.Next()) { }
            var back = new List<string>();
            // Capped at five steps. Previous returns false at the start, so only b and then a are
            // collected.
            for (int i = 0; i < 5 && p.Previous(); i++) back.Add(p.Token);
            Assert.Equal(new[] { "b", "a" }, back);
        }

        // a list appended to itself gets each of its nodes once more
        [Fact]
        public void LinkedList_AddLinkedListOfItself()
        {
            var l = new TGLinkedList();
            l.Add("a"); l.Add("b");
            // Appending the list to itself copies its two nodes once, not endlessly, giving abab.
            l.AddLinkedList(l);
            Assert.Equal("abab", Items(l));
        }

        // a buffered stream read to its end takes a write at the end; WriteLn writes numbers too
        [Fact]
        public void TextStream_WritesAfterReadingToTheEnd()
        {
            var s = new TStringStream("abc");
            var b = new TGBufferStream(s);
            Assert.Equal("abc", Read(b, 10));
            // Runs the write on a task with a 5-second wait, so a hang fails the test instead of
            // stalling it.
            Assert.True(System.Threading.Tasks.Task.Run(() => b.Write(System.Text.Encoding.ASCII.GetBytes("d"), 0, 1)).Wait(5000));
            b.Close();
            Assert.Equal("abcd", s.DataString);
            var mem = new TStringStream("");
            var t = new TGTextStream(mem);
            // The written text has a space after n and after 12 but none between c and x, and ends
            // with CR LF.
            t.WriteLn("n", 12, 'c', "x");
            t.Dispose();
            Assert.Equal("n 12 cx\r\n", mem.DataString);
        }

        // a closed Bezier outline of two points is drawn, and a closed one ends where it began
        [Fact]
        public void Graphics_ClosedBezierOutline()
        {
            // A closed outline of only two points still yields points.
            Assert.NotEmpty(RSGraphics.BezierPolygonPoints(new[] { new TPoint(0, 0), new TPoint(40, 0) }, false, true, 1));
            var square = new[] { new TPoint(0, 0), new TPoint(40, 0), new TPoint(40, 40), new TPoint(0, 40) };
            // The last point of the closed square lies within 2 pixels of its first point, (0,0).
            var last = RSGraphics.BezierPolygonPoints(square, false, true, 1).Last();
            Assert.True(Math.Abs(last.X) <= 2 && Math.Abs(last.Y) <= 2, $"ends at ({last.X},{last.Y})");
        }

        // after a 3D shape the canvas draws outlines again
        [Fact]
        public void Graphics_3DShapeKeepsThePenStyle()
        {
            var bmp = new TBitmap(100, 50);
            bmp.Canvas.Brush.Color = TColor.clWhite;
            RSGraphics.DrawShape(bmp.Canvas, new TRect(0, 0, 50, 50), (TGraphic)null, TRSShapeStyle.ss3DDiamond);
            // After the 3D diamond, a plain Rectangle must still draw its black outline at x 60.
            bmp.Canvas.Rectangle(60, 10, 90, 40);
            using (var img = Png(bmp))
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), img.GetPixel(60, 25).ToArgb());
        }

        // a height balanced tree that accepts duplicates keeps every equal priority
        [Fact]
        public void Trees_HeightBalancedTreeAcceptsDuplicates()
        {
            var t = new TGHeightBalancedTree { Duplicates = TDuplicates.dupAccept };
            // With dupAccept all three items of priority 5 are kept, and one Delete removes only
            // one of them.
            foreach (var p in new[] { 5, 3, 5, 8, 5 }) t.Add("i" + p, p);
            var order = new List<int>();
            t.Traverse(t.Root, (n, tag) => order.Add(((TGHeightBalancedTreeNode)n).Priority), TTraversalOrder.toInOrder, null);
            Assert.Equal(new[] { 3, 5, 5, 5, 8 }, order);
            t.Delete("i5", 5); order.Clear();
            t.Traverse(t.Root, (n, tag) => order.Add(((TGHeightBalancedTreeNode)n).Priority), TTraversalOrder.toInOrder, null);
            Assert.Equal(new[] { 3, 5, 5, 8 }, order);
        }

        // a cleared priority list counts no items
        [Fact]
        public void PriorityList_ClearEmptiesIt()
        {
            var list = new TPriorityList(TQQueue.MetaClass.Instance);
            list.Add("a", 1); list.Add("b", 2);
            list.Clear();
            Assert.Equal(0, list.Count);
            // After Clear, the count starts again from 0 and the new item sits at index 0.
            list.Add("c", 3);
            Assert.Equal(1, list.Count); Assert.Equal("c", list.get_Item(0));
        }

        // a sorted collection can be unsorted, and CustomSort orders by the comparer it is given
        [Fact]
        public void SortedCollection_UnsortAndCustomSort()
        {
            int next = 0; var v = new Dictionary<TCollectionItem, int>();
            int Val(TCollectionItem i) => v.TryGetValue(i, out var x) ? x : v[i] = next;
            string Vals(TSortedCollection c) => string.Join(" ", c.Cast<TCollectionItem>().Select(Val));
            var sc = new TSortedCollection(null, TGCollectionItem.MetaClass.Instance);
            sc.OnCompare += (o, a, b) => Val(a) - Val(b);
            foreach (var n in new[] { 2, 9, 4 }) { next = n; Val(sc.Add()); }
            // Setting Sorted to true sorts by OnCompare in rising order: 2 4 9.
            sc.Sorted = true;
            Assert.Equal("2 4 9", Vals(sc));
            sc.Sorted = false;
            // With Sorted false, a new item goes to the end.
            next = 3; Val(sc.Add());
            Assert.Equal("2 4 9 3", Vals(sc));
            // CustomSort sorts once with the comparer it is given, here descending.
            sc.CustomSort((o, a, b) => Val(b) - Val(a));
            Assert.Equal("9 4 3 2", Vals(sc));
            var plain = new TSortedCollection(null, TGCollectionItem.MetaClass.Instance);
            foreach (var n in new[] { 5, 1 }) { next = n; Val(plain.Add()); }
            // plain has no OnCompare handler, and CustomSort still orders it by the given
            // comparer.
            plain.CustomSort((o, a, b) => Val(a) - Val(b));
            Assert.Equal("1 5", Vals(plain));
        }
    }
}
