/*
 * Keeps an engine's fact templates in a string-keyed hash table and keeps the owning
 * TInferenceEngine in step with every change. The PutValue override gives a slotless template a
 * default multislot, settles a name clash by the engine's DuplicateConstructs setting, and then
 * tells the engine about the template. Remove, Replace and Clear send the matching removal,
 * replacement and dependency calls. Streaming, ToString and Assign all walk the table with the
 * shared Reset/EOT/Next cursor, and the text forms list each parent template before its children.
 * AssignTo rebuilds a VCL tree view with one node per template and child nodes per slot.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    /// <include file='..\include\InferenceEngine.xml' path='doc/class[@name="TFactTemplates"]'/>
    [TUnitName("SolriRio.AI.Inference.InferenceEngine")]
    public class TFactTemplates : TIStringHashTable
    {
        /// <summary>
        /// Set only in the constructor; the add, remove, replace and clear notifications to the
        /// engine are skipped when it is null.
        /// </summary>
        private TInferenceEngine FEngine;

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Engine"]'/>
        [Browsable(false)]
        public TInferenceEngine Engine
        {
            get { return FEngine; }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="this_ItemByIndex"]'/>
        [Browsable(false)]
        [IndexerName("ItemByIndex")]
        public IFactTemplate this[int Index]
        {
            // Positional access: GetItemByIndex casts the base table's entry at Index to
            // IFactTemplate.
            get { return GetItemByIndex(Index); }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="GetItem"]'/>
        internal IFactTemplate GetItem(string Key)
        {
            return (IFactTemplate)base.get_Item(Key);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="SetItem"]'/>
        internal void SetItem(string Key, [In] IFactTemplate Value)
        {
            base.set_Item(Key, Value);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="this_Item"]'/>
        [SpecialName]
        public IFactTemplate get_Item(string Key)
        {
            return GetItem(Key);
        }

        /// <summary>
        /// Setter half of the string-keyed indexer; it stores through SetItem and base.set_Item
        /// rather than through Put.
        /// </summary>
        [SpecialName]
        public void set_Item(string Key, [In] IFactTemplate Value)
        {
            SetItem(Key, Value);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="GetItemByIndex"]'/>
        internal IFactTemplate GetItemByIndex(int Index)
        {
            return (IFactTemplate)base[Index];
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="AssignTo"]'/>
        protected override void AssignTo(System.MarshalByRefObject Dest)
        {
            // TTreeNodes is tested first and its Owner is used as the tree, so assigning to either
            // a tree view or its node collection rebuilds the whole tree; any other destination
            // falls back to the base class.
            if ((Dest as TTreeNodes) != null)
                FillTreeView((TTreeView)(Dest as TTreeNodes).Owner);
            else
                if ((Dest as TTreeView) != null)
                    FillTreeView(Dest as TTreeView);
                else
                    base.AssignTo(Dest);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="PutValue"]'/>
        [return: IInterface]
        protected override object PutValue([In] object Key, [In, IInterface] object Value)
        {
            IFactTemplate Value1 = null; object Result;

            // Value must be an IFactTemplate; the duplicate check uses its TemplateName, not the
            // Key argument.
            IFactTemplate Template = (IFactTemplate)Value;
            // A template with no slots gets one default multislot holding an empty list, so every
            // stored template has at least one slot.
            if (Template.SlotCount == 0)
                Template.AddMultiSlot(IEConsts.SDefaultSlotName, IEValue.FCNilList);

            if (ContainsKey(Template.TemplateName, ref Value1))
            {
                // Putting the same instance again is a no-op that returns null.
                if (ReferenceEquals(Value1, Template))
                    return null;
                // Example: "person" is stored and a different "person" object arrives; dcIgnore
                // keeps the old one, dcOverwrite swaps it through Replace, and dcError throws with
                // the name in the message. Any other setting falls through to a normal store.
                switch (Engine.DuplicateConstructs)
                {
                    case TDuplicateConstructs.dcIgnore:
                        return null;
                    case TDuplicateConstructs.dcOverwrite:
                        return Replace(Value1, Template);
                    case TDuplicateConstructs.dcError:
                        throw new EIEException(
                            SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SDuplicateTemplateNames), new object[] { Template.TemplateName }));
                }
            }
            // The table is updated first and the engine is told afterwards, so the engine can find
            // the template here when it is notified.
            Result = base.PutValue(Key, Value);
            if (Engine != null)
                Engine.AddFactTemplate(Template);
            return Result;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="DefineProperties"]'/>
        protected override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // The "Templates" list is written only when the table holds at least one template.
            Filer.DefineProperty("Templates", LoadTemplatesProperty, StoreTemplatesProperty, (Count > 0));
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="LoadTemplatesProperty"]'/>
        protected internal void LoadTemplatesProperty(TReader Reader)
        {
            // Clearing first makes loading replace the contents instead of merging, and Clear also
            // empties the engine's templates.
            Clear();
            Reader.ReadListBegin();
            try
            {
                // Each string is parsed by the engine and added through Add, so the duplicate
                // rules apply. A child can only name a parent that was parsed earlier, which is
                // why StoreTemplatesProperty writes parents first.
                while (!Reader.EndOfList())
                    Add(Engine.ParseFactTemplate(Reader.ReadString()));
            }
            finally
            {
                // The list end is read even when parsing throws, so the reader stays positioned
                // after the list.
                Reader.ReadListEnd();
            }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="StoreTemplatesProperty"]'/>
        protected internal void StoreTemplatesProperty(TWriter Writer)
        {
            Writer.WriteListBegin();
            try
            {
                // Each template is stored as its ToString text, which LoadTemplatesProperty parses
                // back.
                // Templates are written parent-first, so each parent is parsed before its children.
                System.Collections.ArrayList Pending = new System.Collections.ArrayList();
                // Names already written; a child waits until its parent's name is here.
                System.Collections.Hashtable Written = new System.Collections.Hashtable();
                Reset();
                // Every template is gathered before writing, so passes can skip and return to one
                // without using the table cursor again.
                while (!EOT)
                    Pending.Add(get_Item(Next()));
                // Each pass writes any pending template whose parent is absent, already written,
                // or not in this table. Example: Pending [C, P] with C's parent P; pass one skips
                // C and writes P, and pass two writes C.
                while (Pending.Count > 0)
                {
                    int Before = Pending.Count;
                    for (int Cntr = 0; Cntr < Pending.Count; )
                    {
                        IFactTemplate Template = (IFactTemplate)Pending[Cntr];
                        if (Template.Parent == null || Written.ContainsKey(Template.Parent.TemplateName)
                            || !ContainsKey(Template.Parent.TemplateName))
                        {
                            Writer.WriteString(Template.ToString());
                            Written[Template.TemplateName] = Template;
                            Pending.RemoveAt(Cntr);
                        }
                        else
                            Cntr++;
                    }
                    // A pass that writes nothing means the rest wait on each other in a cycle; the
                    // exception leaves the list closed through the finally block.
                    if (Pending.Count == Before)
                        throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SFactTemplateInheritanceCorrupt));
                }
            }
            finally
            {
                Writer.WriteListEnd();
            }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Assign"]'/>
        public override void Assign(System.MarshalByRefObject Source)
        {
            // Copying from another TFactTemplates runs two passes: the first drops or updates
            // local entries, and the second brings in entries only the source has.
            if (Source is TFactTemplates)
            {
                Reset();
                string APattern;

                IFactTemplate Template;
                IFactTemplate SourceTemplate;

                while (!EOT)
                {
                    // Names the source lacks are removed. Names whose templates differ by Equals
                    // are replaced with a clone of the local template, bound to this Engine and
                    // assigned from the source. Replace is used so the engine is told about the
                    // swap.
                    APattern = Next();
                    if (!((TFactTemplates)Source).ContainsKey(APattern)) {
                        Remove(APattern);
                    }
                    else if (!get_Item(APattern).Equals(((TFactTemplates)Source).get_Item(APattern)))
                    {
                        Template = (IFactTemplate)get_Item(APattern).Clone(Engine);
                        Template.Assign(((TFactTemplates)Source).get_Item(APattern));
                        Replace(get_Item(APattern), Template);
                    }
                }

                // The table tuning settings are copied before the source templates are added.
                LoadFactor = ((TIStringHashTable)Source).LoadFactor;
                Capacity = ((TIStringHashTable)Source).Capacity;
                HashType = ((TIStringHashTable)Source).HashType;

                TFactTemplates Templates = Source as TFactTemplates;
                Templates.Reset();
                while (!Templates.EOT)
                {
                    // Missing names are cloned against this Engine and added, so the copies belong
                    // to this engine and not to the source's. Names that already exist are
                    // assigned from the source in place.
                    APattern = Templates.Next();
                    if (!ContainsKey(APattern))
                    {
                        SourceTemplate = Templates.get_Item(APattern);
                        Template = (IFactTemplate)SourceTemplate.Clone(Engine);
                        Template.Assign(SourceTemplate);
                        Add(Template);
                    }
                    else
                        get_Item(APattern).Assign(Templates.get_Item(APattern));
                }
            }
            else
                base.Assign(Source);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/constructor[@name="Create"]'/>
        public TFactTemplates(TInferenceEngine AEngine) : base(101, 0.75F, 47)
        {
            FEngine = AEngine;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Add"]'/>
        public virtual void Add(IFactTemplate FactTemplate)
        {
            // Keyed by the template's own name; any previous value returned by Put is discarded.
            Put(FactTemplate.TemplateName, FactTemplate);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Clear"]'/>
        public override void Clear()
        {
            try
            {
                // Dependencies are dropped before the table empties. The finally block clears the
                // table even if that throws, but ClearFactTemplates then does not run.
                if (Engine != null)
                    Engine.RemoveDependencies();
            }
            finally
            {
                base.Clear();
            }
            if (Engine != null)
                Engine.ClearFactTemplates();
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="ContainsKey"]'/>
        public bool ContainsKey([In] string Key, ref IFactTemplate Template)
        {
            bool Result;  object Temp = null;

            // The base lookup gives back an untyped value; on a miss Template is set to null so
            // callers never see a stale value.
            Result = base.ContainsKey(Key, ref Temp);
            if (Result)
                Template = (IFactTemplate)Temp;
            else
                Template = null;
            return Result;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Get"]'/>
        public IFactTemplate Get([In] string Key)
        {
            return (IFactTemplate)base.Get(Key);
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Put"]'/>
        public IFactTemplate Put([In] string Key, [In] IFactTemplate Value)
        {
            // The previous value for Key, if any, is returned typed; a null result passes through
            // as null.
            object Obj = base.Put(Key, Value);
            if (Obj == null)
                return null;
            return (IFactTemplate)Obj;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Remove"]'/>
        public IFactTemplate Remove([In] string Key)
        {
            // The template is fetched before removal so the engine can drop it and its
            // dependencies while it still exists; it is also the return value.
            IFactTemplate Template = get_Item(Key);
            if (Template != null && Engine != null)
            {
                Engine.RemoveFactTemplate(Template);
                Engine.RemoveDependencies(Template);
            }
            base.Remove(Key);
            return Template;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="Replace"]'/>	    
        public virtual IFactTemplate Replace([In] IFactTemplate OldFactTemplate,
            [In] IFactTemplate NewFactTemplate)
        {
            // Same default-slot rule as PutValue, since this path can store a template without
            // going through it.
            if (NewFactTemplate.SlotCount == 0)
                NewFactTemplate.AddMultiSlot(IEConsts.SDefaultSlotName, IEValue.FCNilList);

            IFactTemplate Result = NewFactTemplate;
            // The old template leaves the engine and the table before the new one is stored.
            // base.Remove is used, so this class's Remove, with its dependency removal, is not
            // run. With a null OldFactTemplate this acts as a plain add.
            if (OldFactTemplate != null)
            {
                if (Engine != null)
                    Engine.RemoveFactTemplate(OldFactTemplate);
                base.Remove(OldFactTemplate.TemplateName);
            }
            Put(NewFactTemplate.TemplateName, NewFactTemplate);
            // The engine is told about the replacement only after the new template is in the
            // table, so it can resolve the new template by name.
            if (OldFactTemplate != null && Engine != null)
                Engine.ReplaceTemplate(OldFactTemplate, NewFactTemplate);
            return Result;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="FillNodeSlot"]'/>
        public virtual TTreeNode FillNodeSlot(TTreeView Tree, TTreeNode InNode, IFactTemplate FactTemplate,
            string SlotName, [DefaultParameterValue(true)] bool IsParentNode)
        {
            // With IsParentNode true a new child is appended under InNode. Otherwise InNode itself
            // is reused, with its children deleted and its text reset. Every node's Data carries
            // the template name, which ties a selected node back to its template.
            TTreeNode TreeNode = null;

            Tree.Items.BeginUpdate();
            try
            {
                if (IsParentNode)
                    TreeNode = Tree.Items.AddChildObject(InNode, SlotName, FactTemplate.TemplateName);
                else
                {
                    TreeNode = InNode;
                    TreeNode.DeleteChildren();
                    TreeNode.Text = SlotName;
                    TreeNode.Data = FactTemplate.TemplateName;
                }

                IFactSlot Slot = FactTemplate[SlotName];
                string Str;
                // The dtList bit marks a multislot, whatever other type bits are set.
                if ((Slot.SlotType & TIETypes.dtList) != 0)
                    Str = "Type: (Multislot) ";
                else
                    Str = "Type: ";
                // Without extended type info the slot's type set becomes one text line. Otherwise
                // the type info fills its own child nodes under a "Type:" node, and the loop tags
                // the direct children with the template name.
                if (Slot.ExtendedTypeInfo == null)
                    Tree.Items.AddChildObject(TreeNode, Str + IEHelperFunctions.SetToString(Slot.SlotType, ", ", false),
                        FactTemplate.TemplateName);
                else
                {
                    TTreeNode Node = Tree.Items.AddChildObject(TreeNode, Str, FactTemplate.TemplateName);
                    Slot.ExtendedTypeInfo.AssignTo(Node);
                    for (int Cntr = 0, Last = Node.Count - 1; Cntr <= Last; Cntr++)
                        Node[Cntr].Data = FactTemplate.TemplateName;
                }

                // A default line is added only when the slot has a default.
                if (Slot.SlotDefault != null)
                    Tree.Items.AddChildObject(TreeNode, "Default: " + Slot.SlotDefault, FactTemplate.TemplateName);
            }
            finally
            {
                Tree.Items.EndUpdate();
            }
            return TreeNode;
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="FillTreeView"]'/>
        public virtual void FillTreeView(TTreeView Tree)
        {
            Tree.Items.BeginUpdate();
            try
            {
                // The tree is cleared and rebuilt in table order, each template added after the
                // previous top-level node; the first node is then selected.
                Tree.Items.Clear();
                Reset();
                TTreeNode Sibling = null;
                while (!EOT)
                    Sibling = FillTreeViewNode(Tree, Sibling, get_Item(Next()));
                if (Tree.Items.Count > 0)
                    Tree.Selected = Tree.Items[0];
            }
            finally
            {
                Tree.Items.EndUpdate();
            }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="FillTreeViewNode"]'/>
        public virtual TTreeNode FillTreeViewNode(TTreeView Tree, TTreeNode Sibling, IFactTemplate FactTemplate)
        {
            Tree.Items.BeginUpdate();
            try
            {
                // With Sibling null the first top-level node is created; its first child shows the
                // template comment, followed by one subtree per slot name.
                Sibling = Tree.Items.AddObject(Sibling, "", FactTemplate.TemplateName);
                Sibling.Text = FactTemplate.TemplateName;
                Tree.Items.AddChildObject(Sibling, FactTemplate.Comment, FactTemplate.TemplateName);
                IStringIterator Iterator = FactTemplate.SlotNames;
                while (Iterator.HasMoreElements())
                    FillNodeSlot(Tree, Sibling, FactTemplate, Iterator.NextElement(), true);
                return Sibling;
            }
            finally
            {
                Tree.Items.EndUpdate();
            }
        }
        
        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="this_ToString"]'/>
        [Browsable(false)]
        public string AsString
        {
            get { return ToString(); }
        }

        /// <include file='..\include\InferenceEngine.xml' path='doc/member[@name="ToString"]'/>
        public override string ToString()
        {
            // Root templates are emitted as soon as the cursor reaches them; templates with a
            // parent become nodes in a directed graph and are emitted after all roots.
            string Result = ""; TGGraph Graph = null;

            Reset();
            try
            {
                while (!EOT)
                {
                    IFactTemplate Template = get_Item(Next());
                    if (Template.Parent == null)
                        Result = Result + Template.ToString() + GStreams.NewLineString;
                    else
                    {
                        if (Graph == null)
                        {
                            Graph = new TGGraph(null);
                            Graph.Directed = true;
                        }
                        Graph.CreateNode(Template.TemplateName);
                    }
                }
                if (Graph != null)
                {
                    for (int Cntr = 0, Last = Graph.NodeCount - 1; Cntr <= Last; Cntr++)
                    {
                        // An edge runs from parent to child only when the parent is itself in the
                        // graph; root parents are not nodes, so FindNode returns null. Example: A
                        // is a root, B has parent A and C has parent B; A is written first, then
                        // the order is B then C.
                        TGGraphNode Node = Graph.FindNode(get_Item(Graph[Cntr].Caption).Parent.TemplateName);
                        if (Node != null)
                            Node.AddEdge(Graph[Cntr]);
                    }
                    //topological node order representing correct template inheritance
                    TStrings Order = Graph.TopologicalOrder(null);
                    try
                    {
                        // A cyclic graph means broken inheritance and raises the same error as
                        // streaming.
                        if (!Graph.Acyclic)
                            throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SFactTemplateInheritanceCorrupt));
                        for (int Cntr = 0, Last = Order.Count - 1; Cntr <= Last; Cntr++)
                            Result = Result + get_Item(Order.get_Strings(Cntr)).ToString() + GStreams.NewLineString;
                    }
                    finally
                    {
                        // The order list is freed here, and the graph is freed in the outer
                        // finally, even when the exception is raised.
                        Order.Free();
                    }
                }
            }
            finally
            {
                if (Graph != null)
                    Graph.Free();
            }
            return Result;
        }
    }
}
