using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Forms.Utilities
{
	/// <summary>
	/// class that permit to browse the entire structure
	/// </summary>
	public class StructureExplorer : Form
	{
		// Omesso il campo WireframeInfillGroup e Mesh perchè a livello 3D non abbiamo una modo nemmeno di selezionarli
		#region STRINGTREENODEEXPLORER
		const string LabelRootGroup = "RootGroup";
		const string LabelElements = "Elements";
		const string LabelFace = "Face";
		const string LabelEdge = "Edge";
		const string LabelVertex = "Vertex";
		const string LabelSeparator = " - ";
		const string LabelRootChain = "RootChain";
		const string LabelChain = "Chain";
		const string LabelBlock = "Block";
		const string LabelConnection = "Connection";
		#endregion

		/// <summary>
		/// Tree nodes painted lime by the linked-elements button; their colour is reset on every
		/// new selection in treeGroups.
		/// </summary>
		List<TreeNode> highligthedNode = new List<TreeNode>();

		Structure structure;
		MainForm mainForm;
		/// <summary>
		/// Maps each model block to its scene block. The block-chain tree uses it when a
		/// BuildingBlock is selected, so it must be rebuilt whenever the scene changes.
		/// </summary>
		Dictionary<BuildingBlock, Block> BBlockToGraphBlock;

		private System.ComponentModel.IContainer components;
		private GroupBox groupBoxWF;
		private TreeView treeGroups;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private PropertyGrid propertyGrid;
		private GroupBox groupBoxChains;
		private TreeView treeBlockChains;
		private Panel panel2;
		private Button buttonParentFace;
		private Button buttonRefresh;
		private Button buttonLinkElements;

		/// <summary>
		/// Construction of StructureExplorer form
		/// </summary>
		/// <param name="st">Structure property of WireframeManager</param>
		/// <param name="main">MainForm</param>
		public StructureExplorer(Structure st, MainForm main)
		{
			structure = st;
			mainForm = main;

			// Build the map before any tree exists, because selecting a BuildingBlock node looks
			// it up.
			InitBuildingBlocktoGraphBlock();

			// Viene eseguito il costruttore dei componenti del form
			InitializeComponent();
			
			/// Questa funzione popola la voce 1 nella TreeView [BuildingChains]
			PopulateBlockChains();
			/// Questa funzione popola la voce 2 nella TreeView [RootGroup]
			PopulateGroups();
		}

		/// <summary>
		/// creates a dictionnary BuildingBlock &lt;-&gt; Block (graphic)
		/// </summary>
		void InitBuildingBlocktoGraphBlock()
		{
			// Dictionary.Add throws if two scene blocks share one WireframeRef, or if a
			// WireframeRef is not a BuildingBlock (the key is then null).
			IEnumerable<Block> blocks = getChildrenBlock(mainForm.Scene.Root);
			BBlockToGraphBlock = new Dictionary<BuildingBlock, Block>();

			foreach (Block block in blocks)
				BBlockToGraphBlock.Add(block.WireframeRef as BuildingBlock, block);
		}

		/// <summary>
		/// Depth-first walk. The element passed in is not included, and blocks nested under other
		/// blocks are collected too.
		/// </summary>
		IEnumerable<Block> getChildrenBlock(GraphElement elm)
		{
			List<Block> blocks = new List<Block>();

			foreach (GraphElement child in elm.Children)
			{
				if (child is Block)
					blocks.Add(child as Block);
				blocks.AddRange(getChildrenBlock(child));
			}
			return blocks;
		}

		/// <summary>
		/// populates the tree  with each group in the structure
		/// </summary>
		private void PopulateGroups()
		{
			// Creo una root della TreeView
			TreeNode RootGroupNode = new TreeNode(LabelRootGroup);

			/// Per ogni gruppo di Root genero un nodo
			foreach (WireframeGroup g in structure.Wireframe.RootGroup.SubGroups)
			{
				GenerateGroupNode(g, RootGroupNode);
			}

			// Aggiungo RootGroupNode che contiene tutti i gruppi popolati nella View
			treeGroups.Nodes.Add(RootGroupNode);

			// Se ci sono sottogruppi la View andrà in overflow
			// Se voglio vedere tutto quello presente semplicemente posso usare il metodo [treeGroups.ExpandAll()]
			// Ma in questo modo si possono vedere subito le cose che probabilmente non ci interessano.

			// Quindi per evitare di espandere tutta la TreeView di colpo la chiudo per procedere a due a due
			// cioè 1° nodo aperto -> contiene il suo 2° nodo chiuso
			// 1° nodo aperto -> con i suoi nodi chiusi ---- Enumerate [ Faces - Vertex - Edge ]
			// 1° nodo aperto -> con i suoi ParentFace/Figli gruppi
			ExpandExcept(treeGroups.Nodes, LabelElements);
		}

		/// <summary>
		/// generates a tree node for the group
		/// </summary>
		private void GenerateGroupNode(WireframeGroup group, TreeNode parent)
		{
			// The label is the short type name plus the IntID, so it always contains " - " and
			// never equals LabelElements.
			TreeNode newTreeNode = new TreeNode(GetNameFromAssembly(group) + LabelSeparator + group.IntID);
			newTreeNode.Tag = group;
			GenerateElements(group, newTreeNode);
			foreach (WireframeGroup subChild in group.SubGroups)
			{
				GenerateGroupNode(subChild, newTreeNode);
			}
			parent.Nodes.Add(newTreeNode);
		}

		/// <summary>
		/// enumerates all elements in a group
		/// </summary>
		private void GenerateElements(WireframeGroup group, TreeNode nodeParent)
		{
			// Groups with no elements get no "Elements" node. Otherwise the node lists faces, then
			// edges, then vertices. It has no Tag, so treeGroups_AfterSelect recognizes it by its
			// text.
			if (group.Elements.Count() > 0)
			{
				TreeNode nodeElm = new TreeNode(LabelElements);
				{
					foreach (WireframeFace f in group.Faces)
					{
						TreeNode faceNode = new TreeNode("Face" + " - " + f.CustomId);
						faceNode.Tag = f;
						nodeElm.Nodes.Add(faceNode);
					}
					foreach (WireframeEdge e in group.Edges)
					{
						TreeNode edgeNode = new TreeNode("Edge" + " - " + e.CustomId);
						edgeNode.Tag = e;
						nodeElm.Nodes.Add(edgeNode);
					}
					foreach (WireframeVertex v in group.Verts)
					{
						TreeNode vertexNode = new TreeNode("Vertex" + " - " + v.CustomId);
						vertexNode.Tag = v;
						nodeElm.Nodes.Add(vertexNode);
					}

					nodeParent.Nodes.Add(nodeElm);
				}
			}
		}

		/// <summary>
		/// populates the treeview witheach building chain in the structure
		/// </summary>
		private void PopulateBlockChains()
		{
			// Any other structure type, or one with zero chains, hides the chains box instead of
			// showing an empty tree.
			BuildingBlockStructure bbstructure = structure as BuildingBlockStructure;
			if (bbstructure != null && bbstructure.Blocks.ChainCount > 0)
			{
				TreeNode RootChainNode = new TreeNode(LabelRootChain);
				foreach (BuildingBlockChain chain in bbstructure.Blocks.Chains)
				{
					GenerateChainNode(chain, RootChainNode);
				}

				treeBlockChains.Nodes.Add(RootChainNode);

				treeBlockChains.ExpandAll();
			}
			else
			{
				groupBoxChains.Visible = false;
			}
		}

		/// <summary>
		/// generates a node for the building chain
		/// </summary>
		void GenerateChainNode(BuildingBlockChain chain, TreeNode parent)
		{
			TreeNode newTreeNode = new TreeNode(LabelChain);
			foreach (BuildingBlock block in chain.Blocks)
			{
				TreeNode BlockNode = new TreeNode(LabelBlock + LabelSeparator + GetNameFromAssembly(block));
				BlockNode.Tag = block;
				newTreeNode.Nodes.Add(BlockNode);
			}
			foreach (Connection connection in chain.Connections)
			{
				TreeNode connectionNode = new TreeNode(LabelConnection);
				connectionNode.Tag = connection;
				newTreeNode.Nodes.Add(connectionNode);
			}
			parent.Nodes.Add(newTreeNode);
		}

		/// <summary>
		/// manages the selection of an bleemnt in the structure
		/// </summary>
		private void treeBlockChains_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Deseleziona ogni oggetto precedentemente selezionato
			mainForm.selectTool.DeselectAll();

			if(e.Node.Tag is BuildingBlock)
			{
				BuildingBlock bb = e.Node.Tag as BuildingBlock;
				// Throws KeyNotFoundException if the block has no scene counterpart in the current
				// map.
				mainForm.blockEditTool.SelectedBlock = BBlockToGraphBlock[bb];
			}
			else
			{
				mainForm.blockEditTool.DeselectBlock();
			}

			propertyGrid.SelectedObject = e.Node.Tag;
			mainForm.panel_3D1.Invalidate();
		}

		/// <summary>
		/// manages the selection of an element in the tree
		/// </summary>
		private void treeGroups_AfterSelect(object sender, TreeViewEventArgs e)
		{
			mainForm.blockEditTool.DeselectBlock();
			// Restore the colours of previously linked nodes before the new selection can mark
			// any.
			ResetHighLigthedNodes();
			if (buttonParentFace.Visible)
				buttonParentFace.Visible = false;
			if (buttonLinkElements.Visible)
				buttonLinkElements.Visible = false;

			List<GraphElement> elements = new List<GraphElement>();
			// Se l'elemento selezionato ha un Tag
			if (e.Node.Tag != null)
			{
				// An infill group whose Elements are empty yields nothing to highlight, so the
				// view is deselected below.
				elements.AddRange(GetGraphElementsFromObject(e.Node.Tag));

				// se klik su un WireframeInfill allora attivo il tasto ParentFace
				if (e.Node.Tag is WireframeInfillGroup)
					buttonParentFace.Visible = true;
				// se klik su un WireframeFace allora attivo il tasto linkElements: 'mostra tutti gli elementi del Face'
				else if (e.Node.Tag is WireframeFace)
					buttonLinkElements.Visible = true;
			}
			// Oppure se l'elemento selezionato non è un gruppo (ma uno dei sui figli elements)
			else if (e.Node.Text == LabelElements)
			{
				// Recupero il GraphElement da tutti i figli del gruppo e li aggiungo nella lista dei GraphElements
				foreach (TreeNode node in e.Node.Nodes)
				{
					elements.AddRange(GetGraphElementsFromObject(node.Tag));
				}
			}

			if (elements.Count > 0)
			{
				mainForm.selectTool.Highlight(elements);
			}
			else
			{
				mainForm.selectTool.DeselectAll();
			}

			// For the Elements node this clears the grid, because its Tag is null.
			propertyGrid.SelectedObject = e.Node.Tag;

			mainForm.selectTool.OnApplyed();
		}

		/// <summary>
		/// Refresh the StructureExplorer with actual data
		/// </summary>
		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			mainForm.blockEditTool.DeselectBlock();
			mainForm.selectTool.DeselectAll();
			mainForm.panel_3D1.Invalidate();
			treeGroups.SuspendLayout();
			treeBlockChains.SuspendLayout();

			propertyGrid.SelectedObject = null;
			treeGroups.Nodes.Clear();
			treeBlockChains.Nodes.Clear();
			
			// Rebuild the map before the chains tree, so chain selections resolve to the current
			// scene blocks.
			InitBuildingBlocktoGraphBlock();
			
			PopulateBlockChains();
			PopulateGroups();

			treeGroups.ResumeLayout();
			treeBlockChains.ResumeLayout();
		}

		/// <summary>
		/// deselect all the soppresed elements
		/// </summary>
		private void StructureExplorer_FormClosed(object sender, FormClosedEventArgs e)
		{
			mainForm.blockEditTool.DeselectBlock();
			mainForm.selectTool.DeselectAll();
			mainForm.panel_3D1.Invalidate();
		}

		/// <summary>
		/// Closes the explorer if &lt;ESC&gt; is pressed
		/// </summary>
		private void StructureExplorer_KeyDown(object sender, KeyEventArgs e)
		{
			// This works only because KeyPreview is set, letting the form see keys before the
			// focused tree does.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Show the ParentFace of an Infill selected
		/// </summary>
		private void buttonParentFace_Click(object sender, EventArgs e)
		{
			// select the parent face
			WireframeFace parentFace = (treeGroups.SelectedNode.Tag as WireframeInfillGroup).ParentFace;
			// Setting SelectedNode fires treeGroups_AfterSelect, which updates the highlight and
			// the grid. If the face is not in the tree, FindbyTag returns null and the selection
			// is cleared.
			treeGroups.SelectedNode = FindbyTag(treeGroups.Nodes, parentFace);
		}

		private void buttonLinkElements_Click(object sender, EventArgs e)
		{
			//push linked Elements of selected Face
			WireframeFace selectedFace = treeGroups.SelectedNode.Tag as WireframeFace;
			highligthedNode = new List<TreeNode>();

			foreach (WireframeEdge edge in selectedFace.Edges)
			{
				// Searches only the selected face's parent "Elements" node, so matching elements
				// of other groups are not marked.
				TreeNode nodeEdge = FindbyTag(treeGroups.SelectedNode.Parent, edge);
				if (nodeEdge != null)
				{
					highligthedNode.Add(nodeEdge);
					nodeEdge.BackColor = Color.Lime;
				}
			}
			foreach (WireframeVertex vertex in selectedFace.Verts)
			{
				TreeNode nodeVertex = FindbyTag(treeGroups.SelectedNode.Parent, vertex);
				if (nodeVertex != null)
				{
					highligthedNode.Add(nodeVertex);
					nodeVertex.BackColor = Color.Lime;
				}
			}
		}

		/// <summary>
		/// recursive function to find associate object
		/// </summary>
		private TreeNode FindbyTag(TreeNodeCollection nodes, object find)
		{
			TreeNode result = null;
			foreach (TreeNode node in nodes)
			{
				result = FindbyTag(node, find);
				if (result != null)
					break;
			}
			return result;
		}

		/// <summary>
		/// recursive function to find associate object
		/// </summary>
		private TreeNode FindbyTag(TreeNode node, object find)
		{
			// Reference comparison. The search is depth-first, the first match wins, and nodes
			// with a null Tag are never returned.
			if (node.Tag != null && node.Tag == find)
				return node;
			else
				return FindbyTag(node.Nodes, find);
		}

		/// <summary>
		/// Expand all node except child of "except"
		/// </summary>
		private void ExpandExcept(TreeNodeCollection nodes, string except)
		{
			// The node with the excluded text stays collapsed, and nothing below it is visited.
			// Subgroups are still expanded.
			foreach (TreeNode node in nodes)
				if (node.Text != except)
				{
					node.Expand();
					ExpandExcept(node.Nodes, except);
				}
		}

		/// <summary>
		/// find the name of the class without the namespace
		/// </summary>
		/// <param name="obj">object from which we want the name class</param>
		private string GetNameFromAssembly(object obj)
		{
			// For example, a type named "A.B.Face" gives "Face". Nested types keep their "+" part.
			return obj.GetType().ToString().Split('.').Last();
		}

		/// <summary>
		/// gets the graph elements in the tree-node in input
		/// </summary>
		private List<GraphElement> GetGraphElementsFromObject(object we)
		{
			// For a group, only its own Elements are walked, not its SubGroups. Any other object
			// yields an empty list.
			List<GraphElement> abstractNods = new List<GraphElement>();
			if (we is WireframeEdge)
				abstractNods.Add(((WireframeEdge)we).SceneEdge);
			else if (we is WireframeFace)
				abstractNods.Add(((WireframeFace)we).SceneInfill);
			else if (we is WireframeVertex)
				abstractNods.Add(((WireframeVertex)we).SceneNode);
			else if (we is WireframeGroup)
				foreach (WireframeElement elm in ((WireframeGroup)we).Elements)
				{
					abstractNods.AddRange(GetGraphElementsFromObject(elm));
				}
			return abstractNods;
		}

		/// <summary>
		/// resets the highlithed tree nodes
		/// </summary>
		private void ResetHighLigthedNodes()
		{
			// DeselectNodes
			foreach (TreeNode tn in highligthedNode)
			{
				tn.BackColor = this.treeGroups.BackColor;
			}
			highligthedNode.Clear();
		}

		/// <summary>
		/// destroy the component
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			groupBoxWF = new GroupBox();
			treeGroups = new TreeView();
			tableLayoutPanel1 = new TableLayoutPanel();
			panel1 = new Panel();
			propertyGrid = new PropertyGrid();
			groupBoxChains = new GroupBox();
			treeBlockChains = new TreeView();
			panel2 = new Panel();
			buttonLinkElements = new Button();
			buttonParentFace = new Button();
			buttonRefresh = new Button();
			groupBoxWF.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			groupBoxChains.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxWF
			// 
			groupBoxWF.Controls.Add(treeGroups);
			groupBoxWF.Dock = DockStyle.Fill;
			groupBoxWF.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			groupBoxWF.Location = new Point(3, 3);
			groupBoxWF.Name = "groupBoxWF";
			tableLayoutPanel1.SetRowSpan(groupBoxWF, 2);
			groupBoxWF.Size = new Size(475, 1507);
			groupBoxWF.TabIndex = 10;
			groupBoxWF.TabStop = false;
			groupBoxWF.Text = "Groups and Elements";
			// 
			// treeGroups
			// 
			treeGroups.Dock = DockStyle.Fill;
			treeGroups.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			treeGroups.Location = new Point(3, 26);
			treeGroups.Name = "treeGroups";
			treeGroups.Size = new Size(469, 1478);
			treeGroups.TabIndex = 3;
			treeGroups.AfterSelect += new TreeViewEventHandler(treeGroups_AfterSelect);
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			tableLayoutPanel1.Controls.Add(groupBoxWF, 0, 0);
			tableLayoutPanel1.Controls.Add(panel1, 1, 0);
			tableLayoutPanel1.Controls.Add(panel2, 1, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
			tableLayoutPanel1.Size = new Size(1204, 1513);
			tableLayoutPanel1.TabIndex = 12;
			// 
			// panel1
			// 
			panel1.Controls.Add(propertyGrid);
			panel1.Controls.Add(groupBoxChains);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(484, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(717, 1447);
			panel1.TabIndex = 13;
			// 
			// propertyGrid
			// 
			propertyGrid.Dock = DockStyle.Fill;
			propertyGrid.Location = new Point(0, 0);
			propertyGrid.Name = "propertyGrid";
			propertyGrid.Size = new Size(717, 1035);
			propertyGrid.TabIndex = 16;
			// 
			// groupBoxChains
			// 
			groupBoxChains.Controls.Add(treeBlockChains);
			groupBoxChains.Dock = DockStyle.Bottom;
			groupBoxChains.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			groupBoxChains.Location = new Point(0, 1035);
			groupBoxChains.Name = "groupBoxChains";
			groupBoxChains.Size = new Size(717, 412);
			groupBoxChains.TabIndex = 15;
			groupBoxChains.TabStop = false;
			groupBoxChains.Text = "BuildingChains";
			// 
			// treeBlockChains
			// 
			treeBlockChains.Dock = DockStyle.Fill;
			treeBlockChains.Location = new Point(3, 26);
			treeBlockChains.Name = "treeBlockChains";
			treeBlockChains.Size = new Size(711, 383);
			treeBlockChains.TabIndex = 3;
			treeBlockChains.AfterSelect += new TreeViewEventHandler(treeBlockChains_AfterSelect);
			// 
			// panel2
			// 
			panel2.Controls.Add(buttonLinkElements);
			panel2.Controls.Add(buttonParentFace);
			panel2.Controls.Add(buttonRefresh);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(484, 1456);
			panel2.Name = "panel2";
			panel2.Padding = new Padding(5);
			panel2.Size = new Size(717, 54);
			panel2.TabIndex = 14;
			// 
			// buttonLinkElements
			// 
			buttonLinkElements.Dock = DockStyle.Left;
			buttonLinkElements.Location = new Point(212, 5);
			buttonLinkElements.Margin = new Padding(10);
			buttonLinkElements.Name = "buttonLinkElements";
			buttonLinkElements.Size = new Size(207, 44);
			buttonLinkElements.TabIndex = 17;
			buttonLinkElements.Text = "Show Linked elements";
			buttonLinkElements.UseVisualStyleBackColor = true;
			buttonLinkElements.Visible = false;
			buttonLinkElements.Click += new EventHandler(buttonLinkElements_Click);
			// 
			// buttonParentFace
			// 
			buttonParentFace.Dock = DockStyle.Left;
			buttonParentFace.Location = new Point(5, 5);
			buttonParentFace.Margin = new Padding(10);
			buttonParentFace.Name = "buttonParentFace";
			buttonParentFace.Size = new Size(207, 44);
			buttonParentFace.TabIndex = 16;
			buttonParentFace.Text = "Go to ParentFace";
			buttonParentFace.UseVisualStyleBackColor = true;
			buttonParentFace.Visible = false;
			buttonParentFace.Click += new EventHandler(buttonParentFace_Click);
			// 
			// buttonRefresh
			// 
			buttonRefresh.Dock = DockStyle.Right;
			buttonRefresh.Location = new Point(505, 5);
			buttonRefresh.Margin = new Padding(10);
			buttonRefresh.Name = "buttonRefresh";
			buttonRefresh.Size = new Size(207, 44);
			buttonRefresh.TabIndex = 15;
			buttonRefresh.Text = "Refresh";
			buttonRefresh.UseVisualStyleBackColor = true;
			buttonRefresh.Click += new EventHandler(buttonRefresh_Click);
			// 
			// StructureExplorer
			// 
			AutoScaleDimensions = new SizeF(9F, 20F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1204, 1513);
			Controls.Add(tableLayoutPanel1);
			Name = "StructureExplorer";
			Text = "StructureExplorer";
			KeyPreview = true;
			FormClosed += new FormClosedEventHandler(StructureExplorer_FormClosed);
			KeyDown += new KeyEventHandler(StructureExplorer_KeyDown);
			groupBoxWF.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			groupBoxChains.ResumeLayout(false);
			panel2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
