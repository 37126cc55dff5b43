/*
 * Shows an object graph in a Windows Forms tree through reflection. AddNode wraps an object in a
 * node whose Tag holds it, places the node at the root or under a parent, and then SetChildren
 * adds nodes for array elements, or for the instance fields of classes outside System namespaces,
 * down to three levels. Checking a node that has no children fills it the same way. MakeNode
 * builds each label from the name, the value for primitives, and the type name. BaseNode
 * separately holds an object, a display name, a parent node and a set of excluded property names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Specialized;

namespace TreeViewComponent
{
    public class RTreeView : TreeView
    {
        private class TagTreeNode
        {
            public TagTreeNode(object obj, bool canExpand)
            {
            }
        }

        public RTreeView()
            : base()
        {
            this.BeforeExpand += new TreeViewCancelEventHandler(tvHierarchy_BeforeExpand);
            this.AfterCheck +=new TreeViewEventHandler(this.AfterCheckHandler);
        }

        private void AfterCheckHandler(object sender, TreeViewEventArgs e)
        {
            // Filled only once; clearing would also drop the nodes AddNode hung under it.
            if (e.Node.Nodes.Count == 0)
            {
                // Uses the same depth as AddNode, adding up to three levels below the checked
                // node.
                SetChildren(e.Node, 2);
            }
        }
        private void tvHierarchy_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }
        public void Clear()
        {
            Nodes.Clear();
            // Refresh repaints the control immediately rather than waiting for the next paint
            // message.
            this.Refresh();
        }
        public TreeNode AddNode(object obj, string nodeName, TreeNode parentNode)
        {
            // The label uses obj's runtime type; children are built only after the node is in
            // place.
            TreeNode node = MakeNode(obj.GetType(), obj, nodeName);
            node.Tag = obj;
            if (parentNode == null)
            {
                Nodes.Add(node);
            }
            else
            {
                InsertNode(parentNode, node);
            }
            SetChildren(node);
            this.Show();
            return node;
        }
        public TreeNode AddNode(object obj, string nodeName)
        {
            return AddNode(obj, nodeName, null);
        }
        protected void SetChildren(TreeNode node)
        {
            SetChildren(node, 2);
        }
        /// <summary>
        /// depthLevel drops by one on each recursive call and stops at -1, so depth 2 adds
        /// children, grandchildren and great-grandchildren. Arrays are tested first, so even an
        /// int[] is expanded by element in index order. Classes whose full name lacks "System." are
        /// expanded by all public and non-public instance fields; strings, lists and value types
        /// get no children.
        /// </summary>
        protected void SetChildren(TreeNode node, int depthLevel)
        {
            if (depthLevel == -1)
            {
                return;
            }
            object nodeObj = node.Tag;
            if (nodeObj == null)
            {
                return;
            }
            Type nodeType = nodeObj.GetType();
            if (nodeType.IsArray)
            {
                for (int i = 0; i < ((Array)nodeObj).Length; ++i)
                {
                    object c = ((Array)nodeObj).GetValue(i);
                    TreeNode chNode;
                    if (c != null)
                    {
                        chNode = MakeNode(c.GetType(), c, "");
                    }
                    else
                    {
                        // A null element gets a bare "NULL" label with no type and a null Tag, so
                        // SetChildren stops there.
                        chNode = new TreeNode("NULL");
                    }
                    chNode.Tag = c;
                    // Children are filled before the node is inserted into its parent.
                    SetChildren(chNode, depthLevel - 1);
                    InsertNode(node, chNode);
                }
            }
            else if (nodeType.IsClass && !nodeType.FullName.Contains("System."))
            {
                foreach (FieldInfo fld in nodeType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    // The label uses the declared field type, so an int held in a field of type
                    // object shows only the name and "[Type: Object]", with no value.
                    TreeNode chNode = MakeNode(fld.FieldType, fld.GetValue(nodeObj), fld.Name);
                    chNode.Tag = fld.GetValue(nodeObj);
                    SetChildren(chNode, depthLevel - 1);
                    InsertNode(node, chNode);
                }
            }
        }
        /// <summary>
        /// Null gives "name = NULL  [Type: T]  " and primitives "name = value  [Type: T]  ".
        /// Strings show the string and type without the name, and anything else shows the name and
        /// type. Array elements pass an empty name, so 5 in an int[] reads " = 5  [Type: Int32]  ".
        /// </summary>
        private TreeNode MakeNode(Type nodeType, object nodeObject, string objName)
        {
            TreeNode tn = null;
            string typeStr = "  [Type: " + nodeType.Name + "]  ";
            if (nodeObject == null)
            {
                tn = new TreeNode(objName + " = NULL" + typeStr);
            }
            else if (nodeType.IsPrimitive)
            {
                tn = new TreeNode(objName + " = " + nodeObject.ToString() + typeStr);
            }
            else if (nodeType.IsClass)
            {
                if (nodeType == typeof(string))
                {
                    tn = new TreeNode((string)nodeObject + typeStr);
                }
                else
                {
                    tn = new TreeNode(objName + typeStr);
                }
            }
            else
            {
                tn = new TreeNode(objName + typeStr);
            }
            return tn;
        }
        private void InsertNode(TreeNode parent, TreeNode child)
        {
            InsertNode(parent.Nodes, child);
        }
        /// <summary>
        /// Places child before the first sibling whose Name compares as 1, else at the end;
        /// MakeNode leaves Name empty, so its nodes compare equal and are appended in creation
        /// order.
        /// </summary>
        private void InsertNode(TreeNodeCollection nodes, TreeNode child)
        {
            for (int i = 0; i < nodes.Count; ++i)
            {
                if (nodes[i].Name.CompareTo(child.Name) == 1)
                {
                    nodes.Insert(i, child);
                    return;
                }
            }
            nodes.Add(child);
        }
    }
    /// <summary>
    /// Values are fixed at construction and exposed only through getters.
    /// </summary>
    public abstract class BaseNode
    {
        private object _theObject;
        private string _showName;
        private TreeNode _parentNode;
        private StringCollection _excludedProps;

        protected BaseNode(object obj, string nodeShowName, TreeNode parentNode, params string[] propsToExclude)
        {
            _theObject = obj;
            _showName = nodeShowName;
            _parentNode = parentNode;
            _excludedProps = new StringCollection();
            // With no names passed, params supplies an empty array and nothing is excluded.
            _excludedProps.AddRange(propsToExclude);
        }
        public object TheObject
        {
            get { return _theObject; }
        }
        public string ShowName
        {
            get { return _showName; }
        }
        public TreeNode Parent
        {
            get { return _parentNode; }
        }
        /// <summary>
        /// True only when propName was among the names given to the constructor.
        /// </summary>
        public bool ExcludeProperty(string propName)
        {
            return _excludedProps.Contains(propName);
        }
    }
}
