/*
 * Runs a walkthrough of SolriRio.Common, one numbered section per data structure or helper,
 * printing each result to the console. Every section builds its own input, and sections share
 * nothing but the console. Section 20 alone writes a file: a PNG whose path is the first argument,
 * or 007-graphics.png by default. Sections run in a fixed order. Only sections 14 and 15 catch
 * exceptions themselves, so a throw anywhere else ends the run.
 */
using System;
using System.Linq;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.Examples
{
    // 007 (with 017, 018): the data structures and helpers of SolriRio.Common, each run on data built here,
    // one section per job; graphics go to a PNG (first argument, default 007-graphics.png).
    public static class Part007
    {
        static void Job(int n, string what) => Console.WriteLine($"-- {n}. {what}");
        /// <summary>
        /// Joins node items with single spaces. It takes TGCustomLinkedList so that sections 1 and
        /// 2 can print both singly and doubly linked lists.
        /// </summary>
        static string Items(TGCustomLinkedList l) { var s = ""; foreach (TSQNode n in l) s += (s == "" ? "" : " ") + n.Item; return s; }

        public static void Run(string[] args)
        {
            Job(1, "singly linked list");
            var list = new TGLinkedList();
            list.Add("b"); list.Add("d");
            var b = list.FindItem("b");
            // Insert is given a fresh node and the node found for b, and the returned node gets
            // its Item afterwards. The printout shows where each new node lands relative to b and
            // d.
            list.Insert(list.NewNode(), b).Item = "a";
            list.Insert(list.NewNode(), list.FindItem("d")).Item = "c";
            Console.WriteLine($"  {Items(list)} (count {list.Count}, c at {list.IndexOfItem("c")})");
            // Delete takes the node found earlier, not the string.
            list.Delete(b);
            Console.WriteLine($"  delete b -> {Items(list)}");

            Job(2, "doubly linked list, queue, stack, string queue and stack");
            var dl = new TGDoublyLinkedList();
            foreach (var s in new[] { "x", "y", "z" }) dl.Add(s);
            Console.WriteLine($"  doubly linked: {Items(dl)}, tail's previous {((TSQDoubleNode)dl.Tail).Previous.Item}");
            var queue = new TGQueue(); var stack = new TGStack();
            // The same three values go into both, so the two pop orders can be compared side by
            // side.
            foreach (var i in new object[] { 1, 2, 3 }) { queue.Push(i); stack.Push(i); }
            Console.WriteLine($"  queue pops {queue.Pop()} {queue.Pop()} {queue.Pop()}; stack pops {stack.Pop()} {stack.Pop()} {stack.Pop()}");
            var sq = new TGStringQueue(); var ss = new TGStringStack();
            foreach (var s in new[] { "one", "two", "three" }) { sq.PushString(s); ss.PushString(s); }
            Console.WriteLine($"  string queue: \"two\" at {sq.IndexOfString("two")}, pops {sq.PopString()}; string stack pops {ss.PopString()}");

            Job(3, "priority queues");
            var pq = new TGPriorityQueue();
            // Priorities are pushed out of order (1, 9, 5), so the pop order shows whether the
            // highest or the lowest priority leaves first.
            pq.PushP("low", 1); pq.PushP("high", 9); pq.PushP("mid", 5);
            var psq = new TGPriorityStringQueue();
            psq.PushItemP("walk", null, 2); psq.PushItemP("run", null, 7);
            Console.WriteLine($"  priority queue pops {pq.Pop()} {pq.Pop()} {pq.Pop()}; string priority queue pops {psq.PopString()} {psq.PopString()}");

            Job(4, "list-based stacks and queues");
            var qq = new TQQueue(); var qs = new TQStack(); var qsq = new TQStringQueue(); var qss = new TQStringStack();
            foreach (var s in new[] { "p", "q", "r" }) { qq.Push(s); qs.Push(s); qsq.PushString(s); qss.PushString(s); }
            Console.WriteLine($"  TQQueue pops {qq.Pop()}, TQStack pops {qs.Pop()}, TQStringQueue pops {qsq.PopString()}, TQStringStack pops {qss.PopString()}");

            Job(5, "hash tables with object, integer and string keys");
            var ht = new TGHashtable(101u, 0.75f);
            ht.Put("k1", "v1"); ht.Put(42, "answer");
            var hi = new TGHashIntTable(101u, 0.75f);
            // 200 entries go into a table created with 101 and 0.75. Capacity is printed
            // afterwards to show the size it reached.
            for (int i = 0; i < 200; i++) hi.Put(i, i * i);
            var hs = new TGStringHashtable(101u, 0.75f);
            foreach (var (k, v) in new[] { ("red", 1), ("green", 2), ("blue", 3) }) hs.Put(k, v);
            Console.WriteLine($"  object keys: k1 -> {ht.Get("k1")}, 42 -> {ht.Get(42)}; int keys: 200 entries, 150 -> {hi.Get(150)}, capacity grew to {hi.Capacity}");
            // The same eight words go into a fresh table under each hash type, and Count and
            // Collisions are printed so the types can be compared on identical input.
            foreach (var type in new[] { TGHashType.htDivision, TGHashType.htTruncation, TGHashType.htMidSquare, TGHashType.htFolding })
            {
                var t = new TGStringHashtable(101u, 0.75f) { HashType = type };
                foreach (var w in "alpha beta gamma delta epsilon zeta eta theta".Split(' ')) t.Put(w, w.Length);
                Console.WriteLine($"  string keys hashed by {type}: gamma -> {t.Get("gamma")}, {t.Count} entries, {t.Collisions} collisions");
            }
            hs.Remove("green");
            // Indices returns an enumeration walked with HasMoreElements and NextElement. Green
            // was removed just before.
            var keys = hs.Indices(); var names = "";
            while (keys.HasMoreElements()) names += " " + keys.NextElement();
            Console.WriteLine($"  remove green -> keys{names}, contains blue {hs.ContainsKey("blue")}");

            Job(6, "hash tables of interfaces");
            var ih = new TIHashTable(101u, 0.75f);
            var ish = new TIStringHashTable(11u, 0.75f, 47u);
            ih.Put(1, new TRSVector(1, 2, 3)); ish.Put("origin", new TRSVector(0, 0, 0)); ish.Put("unit", new TRSVector(1, 0, 0));
            Console.WriteLine($"  object key 1 -> {((TRSVector)ih.Get(1)).ToCommaString()}; string key unit -> {((TRSVector)ish.Get("unit")).ToCommaString()}, {ish.Count} entries");

            Job(7, "heaps and heap-based priority queues");
            // The heap orders strings with an ordinal comparer, and item 0 is printed as its top.
            var heap = new THeap((x, y) => string.CompareOrdinal((string)x, (string)y));
            foreach (var s in new[] { "pear", "apple", "fig", "kiwi" }) heap.Add(s);
            var ipq = new TIntPriorityQueue(); var fpq = new TFloatPriorityQueue();
            ipq.Push("three", 3); ipq.Push("one", 1); ipq.Push("two", 2);
            fpq.Push("e", 2.718f); fpq.Push("pi", 3.1416f); fpq.Push("one", 1f);
            Console.WriteLine($"  THeap top {heap.get_Item(0)} of {heap.Count}; TIntPriorityQueue pops {ipq.Pop()} {ipq.Pop()} {ipq.Pop()}; TFloatPriorityQueue pops {fpq.Pop()} {fpq.Pop()} {fpq.Pop()}");
            var cpq = new TPriorityQueue((x, y) => ((int)x).CompareTo((int)y));
            foreach (var i in new object[] { 5, 1, 4 }) cpq.Push(i);
            // Vectors are ranked by Magnitude: (3,4,0) has magnitude 5 and (1,0,0) has 1, so Peek
            // shows which end of the order this queue returns.
            var vpq = new TIPriorityQueue((x, y) => ((TRSVector)x).Magnitude.CompareTo(((TRSVector)y).Magnitude));
            vpq.Push(new TRSVector(3, 4, 0)); vpq.Push(new TRSVector(1, 0, 0));
            var plist = new TPriorityList(TQQueue.MetaClass.Instance);
            // Two items share priority 2, so the listing shows how ties are ordered.
            plist.Add("b1", 2); plist.Add("a1", 1); plist.Add("b2", 2);
            Console.WriteLine($"  TPriorityQueue pops {cpq.Pop()} {cpq.Pop()} {cpq.Pop()}; TIPriorityQueue peeks {((TRSVector)vpq.Peek()).ToCommaString()}; TPriorityList items {plist.get_Item(0)} {plist.get_Item(1)} {plist.get_Item(2)}");

            Job(8, "trees: binary, height-balanced (AVL), n-ary, with traversal");
            var bt = new TGBinaryTree();
            // Builds the expression tree for (2 * 3) + 4: + at the root, * with 2 and 3 on the
            // left, and 4 on the right.
            bt.Root = (TGBinaryTreeNode)bt.NewNode(); bt.Root.Item = "+";
            var l = bt.Root.AddLeftChild(); l.Item = "*"; l.AddLeftChild().Item = "2"; l.AddRightChild().Item = "3";
            bt.Root.AddRightChild().Item = "4";
            // On this tree, pre-order walks +*234, in-order 2*3+4 and post-order 23*4+.
            foreach (var order in new[] { TTraversalOrder.toPreOrder, TTraversalOrder.toInOrder, TTraversalOrder.toPostOrder })
            {
                var walk = "";
                bt.Traverse(bt.Root, (n, tag) => walk += ((TGBinaryTreeNode)n).Item, order, null);
                Console.WriteLine($"  binary tree {order}: {walk}");
            }
            // 3 was added as the right child of *, so the first test compares the found node with
            // l.Right.
            Console.WriteLine($"  3 is found in the {(bt.FindItemNode(bt.Root, "3", TTraversalOrder.toPreOrder) == l.Right ? "right" : "left")} child of *; * is the root's {(bt.IsRoot(bt.FindNode(bt.Root, l, TTraversalOrder.toPreOrder)) ? "child" : "grandchild")}");
            var avl = new TGHeightBalancedTree();
            // Inserting 10, 20 and 30 in rising order would chain three nodes, so a
            // height-balanced tree has to rotate. Later insertions such as 50 and 25 unbalance it
            // again before the root is printed.
            foreach (var p in new[] { 10, 20, 30, 40, 50, 25 }) avl.Add("item" + p, p);
            var inorder = "";
            avl.Traverse(avl.Root, (n, tag) => inorder += " " + ((TGHeightBalancedTreeNode)n).Priority, TTraversalOrder.toInOrder, null);
            Console.WriteLine($"  AVL tree from 10 20 30 40 50 25: in order{inorder}, root {avl.Root.Priority}, balance {avl.Root.BalanceFactor}");
            // Delete is given both the item and its priority.
            avl.Delete("item40", 40);
            inorder = ""; avl.Traverse(avl.Root, (n, tag) => inorder += " " + ((TGHeightBalancedTreeNode)n).Priority, TTraversalOrder.toInOrder, null);
            Console.WriteLine($"  delete 40 -> in order{inorder}, root {avl.Root.Priority}");
            var nt = new TGTree();
            // Each node is built with the tree, its item and TCreateFlag.False, then attached with
            // AddChild. Since a1 hangs under a, the tree has four nodes.
            nt.Root = new TGTreeNode(nt, "root", TGCustomTreeNode.TCreateFlag.False);
            var kid = nt.Root.AddChild(new TGTreeNode(nt, "a", TGCustomTreeNode.TCreateFlag.False));
            nt.Root.AddChild(new TGTreeNode(nt, "b", TGCustomTreeNode.TCreateFlag.False));
            kid.AddChild(new TGTreeNode(nt, "a1", TGCustomTreeNode.TCreateFlag.False));
            Console.WriteLine($"  n-ary tree: {nt.Count} nodes, root has {nt.Root.ChildCount} children, a1 is a leaf: {nt.IsLeaf(nt.FindItemNode(nt.Root, "a1", TTraversalOrder.toPostOrder))}");

            Job(9, "graphs: nodes, edges, weights, traversal, shortest paths, topological order");
            // An edge from one garment to another means the first goes on before the second. Any
            // topological order must put shirt before tie and belt, trousers before belt and
            // shoes, and tie and belt before jacket.
            var g = new TGLabelGraph(null) { Directed = true };
            foreach (var c in new[] { "shirt", "tie", "jacket", "belt", "trousers", "shoes" }) g.CreateNode(c);
            foreach (var (f, t) in new[] { ("shirt", "tie"), ("tie", "jacket"), ("shirt", "belt"), ("belt", "jacket"), ("trousers", "belt"), ("trousers", "shoes") })
                g.FindNode(f).AddEdge(g.FindNode(t));
            var topo = g.TopologicalOrder(null);
            Console.WriteLine($"  dressing order: {string.Join(" ", Enumerable.Range(0, topo.Count).Select(i => topo[i]))}; acyclic {g.Acyclic}");
            // From the edges above, shirt has two outgoing edges (tie, belt) and jacket has two
            // incoming ones (tie, belt).
            Console.WriteLine($"  shirt has out-degree {g.FindNode("shirt").OutDegree}, jacket in-degree {g.FindNode("jacket").InDegree}");
            var wg = new TGGraph(null);
            var towns = "A B C D".Split(' ').ToDictionary(c => c, c => new TWeightedNode(wg) { Caption = c });
            // With these weights the cheapest route to B is A-C-B at 1+2=3, beating the direct 4.
            // The cheapest route to D is A-C-B-D at 3+5=8, beating A-C-D at 1+8=9.
            foreach (var (f, t, w) in new[] { ("A", "B", 4), ("A", "C", 1), ("C", "B", 2), ("B", "D", 5), ("C", "D", 8) })
                ((TWeightedEdge)towns[f].AddEdge(towns[t])).Weight = w;
            wg.ShortestPath(towns["A"]);
            Console.WriteLine($"  shortest distances from A: {string.Join(", ", towns.Values.Select(n => n.Caption + "=" + n.Weight))}");

            Job(10, "activity network: earliest completion time and critical path");
            var net = new TActivityNetwork(null) { Directed = true };
            var ev = "start design build test ship".Split(' ').ToDictionary(c => c, c => new TAOEEvent(net) { Caption = c });
            // Events are nodes and tasks are weighted edges. The chain
            // start-design-build-test-ship takes 3+5+1+2=11, while start-design-test-ship takes
            // only 3+2+2=7. So specify, code, integrate and release lie on the longest chain.
            foreach (var (f, t, w, name) in new[] { ("start", "design", 3, "specify"), ("design", "build", 5, "code"), ("design", "test", 2, "write tests"), ("build", "test", 1, "integrate"), ("test", "ship", 2, "release") })
            {
                var task = (TAOETask)ev[f].AddEdge(ev[t]); task.Weight = w; task.Name = name;
            }
            int time = 0;
            // time is passed by ref and receives the completion time.
            var critical = net.GetCriticalActivities(ev["start"], ev["ship"], null, ref time);
            Console.WriteLine($"  earliest completion {time}; critical activities: {string.Join(", ", Enumerable.Range(0, critical.Count).Select(i => critical[i]))}");

            Job(11, "regular expressions");
            foreach (var (pattern, text) in new[] { ("b[aeiou]+t", "a beet and a boat"), ("^(ab|cd)*e$", "ababcde"), ("colou?r", "my favourite color"), ("[0-9]+\\.[0-9]*", "pi is 3.1416") })
            {
                var rx = new TGRegularExpression(pattern); int len = 0;
                // Match returns a 1-based position, 0 when nothing matches, and sets len by ref;
                // hence at - 1 in Substring.
                int at = rx.Match(text, ref len, false);
                Console.WriteLine($"  \"{pattern}\" in \"{text}\": " + (at > 0 ? $"\"{text.Substring(at - 1, len)}\" at {at}" : "no match"));
            }
            var date = new TGRegularExpression(GRegularExpression.rgxISO8601DateTime);
            // ExactMatch tests a whole string, here a full date-time and a date whose month is 13.
            Console.WriteLine($"  ISO 8601 date-time: 2024-02-29T13:45:00Z {date.ExactMatch("2024-02-29T13:45:00Z")}, 2024-13-01 {date.ExactMatch("2024-13-01")}");
            var ci = new TGRegularExpression("hello") { CaseSensitive = false }; int l2 = 0;
            Console.WriteLine($"  case-insensitive \"hello\" in \"Say HeLLo\" at {ci.Match("Say HeLLo", ref l2, false)}; examples of \"(yes|no)!?\": {string.Join(" ", new TGRegularExpression("(yes|no)!?").Examples().Select(e => (string)e))}");

            Job(12, "buffered and text streams, tokens");
            var mem = new TMemoryStream();
            var ts = new TGTextStream(mem);
            // Writes width, 42 and 2.5 with an end of line, then a second line. The writer is
            // disposed before mem is rewound and read by a new TGTextStream.
            ts.Put("width").PutSpace().Put(42).PutSpace().Put(2.5).PutEOL().PutLine("second line");
            ts.Dispose();
            mem.Position = 0;
            var rs = new TGTextStream(mem);
            // Reads back in the same order. The first GetLine takes what is left of the first
            // line, so the second GetLine returns the second line.
            string word = rs.GetToken(); int n42 = rs.GetInteger(); double d25 = rs.GetFloat(); rs.GetLine(); string line2 = rs.GetLine();
            Console.WriteLine($"  wrote and read back: token \"{word}\", integer {n42}, float {d25}, line \"{line2}\"");
            var tokens = new TBaseStreamTokenList();
            tokens.Add(new TBaseStreamToken { Text = "x", DataType = 1, LineNumber = 1 });
            tokens.Add(new TBaseStreamToken { Text = "3.5", Number = 3.5, DataType = 2, LineNumber = 1 });
            Console.WriteLine($"  token list: {tokens.Count} tokens, first \"{((TBaseStreamToken)tokens.First()).Text}\", last number {((TBaseStreamToken)tokens.Last()).Number}");

            Job(13, "string tokenizer");
            // The delimiters are space, comma and semicolon. In ", " two delimiters sit together,
            // so TokenCount and the joined tokens show whether empty tokens appear.
            var parser = new TGParser("alpha, beta;gamma delta") { Delimiters = " ,;" };
            var toks = new System.Collections.Generic.List<string>();
            // First and Next return false when no token is left, which ends the loop.
            for (bool ok = parser.First(); ok; ok = parser.Next()) toks.Add(parser.Token);
            Console.WriteLine($"  {parser.TokenCount} tokens: {string.Join("|", toks)}; after Last: {(parser.Last() ? parser.Token : "")}");

            Job(14, "interface lists, queues, stacks, fixed lists and iterators");
            var ilist = new TIList(new object[10], 10);
            foreach (var v in new[] { 3, 1, 2 }) ilist.Add(new TRSVector(v, 0, 0));
            var xs = ""; foreach (TRSVector v in ilist) xs += " " + v.X;
            var iq = new TIQueue(); var ist = new TIStack();
            foreach (var v in new[] { "first", "second" }) { iq.Push(v); ist.Push(v); }
            Console.WriteLine($"  TIList x:{xs}; TIQueue pops {iq.Pop()}; TIStack pops {ist.Pop()}");
            var fixedList = new TIFixedList();
            // The loop has no bound and ends only when Add throws. The handler prints how many
            // items got in and the exception's message.
            try { for (int i = 0; ; i++) fixedList.Add(i); }
            catch (Exception e) { Console.WriteLine($"  TIFixedList without its own heap holds {fixedList.Count} items, then: {e.Message}"); }
            var gil = new TGInterfaceList(); gil.Add("z"); gil.Add("y"); gil.Add("x");
            var it = new TInterfaceListIterator(gil); var seen = "";
            while (it.HasMoreElements()) seen += it.NextElement();
            // The strings are added as beta, then alpha, before Sort, and index 0 is printed with
            // its object.
            var isl = new TIStringList(); isl.AddObject("beta", "B"); isl.AddObject("alpha", "A"); isl.Sort();
            Console.WriteLine($"  TGInterfaceList iterated: {seen}; TIStringList sorted: {isl.get_Strings(0)} ({isl.get_Objects(0)}), {isl.get_Strings(1)}");

            Job(15, "string lists and collections");
            var gsl = new TGStringList { Sorted = true, Duplicates = TDuplicates.dupIgnore };
            // With Sorted set and dupIgnore, fig comes twice; the list is printed as CommaText
            // after all five adds.
            foreach (var w in "pear fig apple fig kiwi".Split(' ')) gsl.AddObject(w, w.Length, null);
            var sfc = new TSFCList(); sfc.AddObject("one", 1); sfc.AddObject("two", 2); sfc.AddObject("three", 3);
            var picked = "";
            // The filter keeps an entry when its object is at least the tag. The tag is 2, so
            // two=2 and three=3 are picked and one=1 is skipped.
            sfc.ForEach(new TForEachObjectProc((sender, i, str, obj, tag) => picked += " " + str + "=" + obj), (sender, i, str, obj, tag) => (int)obj >= tag, 2);
            Console.WriteLine($"  TGStringList sorted, no duplicates: {gsl.CommaText}; TSFCList ForEach with objects >= 2:{picked}");
            var maxc = new TMaxCountStrings { MaxCount = 3 };
            var full = "";
            // Five strings go into a list capped at 3. An EStringListError raised on the way is
            // caught, and its message is kept for the printout.
            try { foreach (var w in "a b c d e".Split(' ')) maxc.Add(w); }
            catch (EStringListError e) { full = e.Message; }
            var coll = new TGCollection(null, TGCollectionItem.MetaClass.Instance);
            coll.Add(); coll.Add();
            // No OnCompare is set, so IsSortable is false for this collection; only its SortOrder
            // is printed.
            var sorted = new TSortedCollection(null, TGCollectionItem.MetaClass.Instance);
            Console.WriteLine($"  TMaxCountStrings (max 3) adding a..e: {maxc.CommaText}, then \"{full}\"; TGCollection holds {coll.Count} items; TSortedCollection sort order {sorted.SortOrder}");

            Job(16, "recent files");
            var recent = new TRecentFiles { MaxCount = 3 };
            // a.txt is pushed twice, so the five pushes hold four distinct names against a
            // MaxCount of 3.
            foreach (var f in new[] { "a.txt", "b.txt", "c.txt", "a.txt", "d.txt" }) recent.Push(f);
            Console.WriteLine($"  after a b c a d (max 3): {recent.CommaText}; oldest removed: {recent.DeleteOldest()}");

            Job(17, "list iteration helpers");
            var lc = new TListCollection();
            foreach (var v in new object[] { 4, 9, 16, 25 }) lc.Add(v);
            // The values are 4, 9, 16 and 25. The sum is 54, the first above 5 is 9 and the last
            // below 20 is 16; after 9 the next odd value is 25, since 16 is even.
            var sum = 0; lc.ForEach(o => sum += (int)o);
            Console.WriteLine($"  sum {sum}; first > 5: {lc.FirstThat(o => (int)o > 5)}; last < 20: {lc.LastThat(o => (int)o < 20)}; next after 9 that is odd: {lc.NextThat(9, o => (int)o % 2 == 1)}");

            Job(18, "vectors and vector lists");
            var va = new TRSVector(1, 2, 3); var vb = new TRSVector(4, 5, 6);
            // For a=(1,2,3) and b=(4,5,6): a.b = 4+10+18 = 32 and a x b = (2*6-3*5, 3*4-1*6,
            // 1*5-2*4) = (-3,6,-3). |(3,4,0)| = 5, normalized it is (0.6,0.8,0), and the distance
            // from a to b is sqrt(27), about 5.196.
            var cross = new TRSVector(va).CrossProduct(vb);
            var unit = new TRSVector(3, 4, 0); unit.Normalize();
            Console.WriteLine($"  a.b = {va.DotProduct(vb)}, a x b = ({cross.ToCommaString()}), |(3,4,0)| = {new TRSVector(3, 4, 0).Length()}, normalized ({unit.ToCommaString()}), distance a-b {va.DistanceTo(vb):0.###}");
            var vl = new TRSVectorList(); vl.Add(va); vl.Add(vb); vl.Add();
            Console.WriteLine($"  vector list: {vl.Count} vectors, last ({((TRSVector)vl.Last()).ToCommaString()}), b at {vl.IndexOf(vb)}");

            Job(19, "encoded bits");
            var bits = new TRSEncodedBits { Size = 64 };
            // Layout of the 64 bits: 1234 goes in bits 0-11 (it needs 11 bits), a flag at bit 12,
            // "abc" in the 24 bits from 16, and 1011 in bits 40-43. Bits 13-15 and 44-63 are not
            // written.
            bits.set_AsInteger(0, 12, 1234); bits[12, 1] = true; bits.set_AsString(16, 24, "abc"); bits.set_AsBitString(40, 4, "1011");
            Console.WriteLine($"  12-bit integer {bits.get_AsInteger(0, 12)}, flag {bits[12, 1]}, string \"{(string)bits.get_AsString(16, 24)}\", bits {bits.get_AsBitString(40, 4)}, ones {bits.NumberOfOnes()}");

            Job(20, "graphics helpers: gradients, shapes, arrows, text, colour maths");
            var png = args.Length > 0 ? args[0] : "007-graphics.png";
            var bmp = new TBitmap(480, 240);
            var cv = bmp.Canvas;
            RSGraphics.DirectionGradient(cv, new TRect(0, 0, 480, 240), new[] { TColor.clWhite, TColor.clAqua }, TGradientDirection.gdDown, 2);
            var styles = new[] { TRSShapeStyle.ssRectangle, TRSShapeStyle.ssEllipse, TRSShapeStyle.ssDiamond, TRSShapeStyle.ss3DRoundRect, TRSShapeStyle.ss3DCircle, TRSShapeStyle.ss3DUpTriangle };
            for (int i = 0; i < styles.Length; i++)
            {
                // i / 5f runs 0, 0.2, up to 1 over the six shapes, blending from red to blue. Each
                // shape is 60 by 60, and each one starts 78 pixels to the right of the last.
                cv.Brush.Color = RSGraphics.InterpolateColor(TColor.clRed, TColor.clBlue, i / 5f);
                RSGraphics.DrawShape(cv, new TRect(10 + i * 78, 20, 70 + i * 78, 80), (TGraphic)null, styles[i]);
            }
            RSGraphics.DrawArrow(cv, 20, 120, 200, 160, 12, "arrow", TArrowOptions.aoArrowAtEnd | TArrowOptions.aoFillHead, 2);
            cv.Brush.Color = TColor.clYellow;
            RSGraphics.DrawPieSlice(cv, new TRect(240, 100, 340, 200), 0, 120);
            RSGraphics.DrawTextLabel(cv, RSGraphics.WrapCanvasText(cv, "a long caption wrapped to the width of its box", 120), 0x10 /* DT_WORDBREAK */, new TRect(350, 100, 470, 230));
            bmp.SaveToFile(png);
            var rgb = RSGraphics.ColorToRGB(TColor.clTeal);
            Console.WriteLine($"  clTeal as RGB {rgb.R},{rgb.G},{rgb.B}; 50% between red and blue {RSGraphics.InterpolateColor(TColor.clRed, TColor.clBlue, 0.5f):X}; " +
                $"connection point right of (0,0,100,50): {RSGraphics.GetPointOnRect(new TRect(0, 0, 100, 50), TConnectionPoint.cpRight).X},{RSGraphics.GetPointOnRect(new TRect(0, 0, 100, 50), TConnectionPoint.cpRight).Y}; drawn to {png}");

            Job(21, "delta font");
            var original = new TFont { Name = "Arial", Size = 10 };
            var delta = new TRSDeltaFont();
            // The delta copies the original's values first, and the handler hands back original
            // through its ref parameter.
            delta.Assign(original);
            delta.OnGetOriginalFont += (object sender, ref TFont f) => f = original;
            delta.Size = 14; delta.Style = TFontStyles.fsBold;
            // Size and Style were set on the delta before the original's Name and Size change
            // here. The printout after UpdateNonDelta shows which of the new values the delta
            // takes over.
            original.Name = "Courier New"; original.Size = 8;
            delta.UpdateNonDelta(original);
            Console.WriteLine($"  deltas {delta.get_Deltas()}; after the original changes: {delta.Name} {delta.Size}pt {delta.Style}");

            Job(22, "hint window");
            var hint = new TRSHintWindow(null) { Interval = 500 };
            hint.ActivateHint(new TRect(10, 10, 200, 40), "a hint");
            Console.WriteLine($"  shown {hint.Showing} with caption \"{hint.get_Caption()}\"; its timer (enabled {hint.Timer.Enabled}) hides it after {hint.Interval} ms");
            // Sleeps past the 500 ms interval; ProcessMessages then gives the timer's pending
            // message a chance to be handled before Showing is read again.
            System.Threading.Thread.Sleep(600);
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
            Console.WriteLine($"  600 ms later: shown {hint.Showing}, timer enabled {hint.Timer.Enabled}");

            Job(23, "helper functions: postfix expressions, class hierarchy, rects, words");
            var expr = new TInterfaceList();
            foreach (var t in "( 1 + 2 ) * 3".Split(' ')) expr.Add(t);
            // PostFix takes five lambdas: an open-bracket test, a close-bracket test, an operand
            // test (a leading digit) and two numeric ranks. In those ranks ( gets 9 and 0, * gets
            // 1 and 1, and every other token gets 2 and 2.
            var post = HelperFunctions.PostFix(expr, e => (string)e == "(", e => (string)e == ")", e => char.IsDigit(((string)e)[0]),
                e => (string)e == "(" ? 9 : (string)e == "*" ? 1 : 2, e => (string)e == "(" ? 0 : (string)e == "*" ? 1 : 2);
            // The result's first element is itself a list of tokens, printed space-separated.
            var first = (IInterfaceList)post.Get(0); var pf = "";
            for (int i = 0; i < first.GetCount(); i++) pf += first.Get(i) + " ";
            Console.WriteLine($"  ( 1 + 2 ) * 3 in postfix: {pf.Trim()}");
            var tv = new TTreeView(null);
            // Each line has the form Child=Parent, so TDog and TCat both sit under TAnimal, and
            // TAnimal's parent is TObject.
            var classes = new TStringList(); classes.Add("TAnimal=TObject"); classes.Add("TDog=TAnimal"); classes.Add("TCat=TAnimal");
            HelperFunctions.CreateHierarchy(classes, tv, new TStringList());
            var animal = HelperFunctions.FindTextInTreeView(tv, "TAnimal");
            Console.WriteLine($"  class tree: TAnimal under {animal.Parent.Text} with {animal.Count} children; {tv.Items.Count} nodes in all");
            var r = HelperFunctions.ScaleRect(new TRect(10, 10, 30, 20), 5, 2);
            Console.WriteLine($"  ScaleRect((10,10,30,20), 5, 2) = ({r.Left},{r.Top},{r.Right},{r.Bottom}); TitleCase(\"hello big world\") = {HelperFunctions.TitleCase("hello big world")}; word 1 (from 0) of \"a,b,c\" = {HelperFunctions.ExtractWord("a,b,c", 1, ",")}");
        }
    }
}
