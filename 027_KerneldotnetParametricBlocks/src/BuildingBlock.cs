/*
 * Defines the abstract base for a parametric building block that joins other blocks through
 * connection faces. ConnectTo and SynchronizeChanges copy parameters from the partner's face, let
 * the subclass resize itself, then rotate and move this block so the two faces meet. Changes to
 * heights, faces, connections, the active face and the chain are recorded in the chain's undo/redo
 * and invalidate the scene, but only while the block belongs to a chain. Read and Write store the
 * block's fields in a fixed order, with connections stored as indices into the linker's shared
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public abstract class BuildingBlock : ParametricObject
    {
        #region fields and properties

        protected const int ConnectionDrawingPriority = 10;

        /// <summary>
        /// The face that ConnectTo and Synchronize align against; both blocks must have one set
        /// before they are connected.
        /// </summary>
        protected ConnectionFace mActiveConnectionFace;

        protected BuildingBlockChain mChain;

        public static double GlobalOffsetHeightSerie = 135;

        public static double RidgeEveMinimumDifference = 10;

        protected abstract void UpdateParametersImpl(ConnectionFace pConnectionFace);

        protected abstract BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace);

        public abstract void InitConnectionFaceOffset();

        private ObservableList<ConnectionFace> _connectionFaces = new ObservableList<ConnectionFace>();
        public ObservableList<ConnectionFace> ConnectionFaces
        {
            get { return _connectionFaces; }
            // The old list is recorded for undo before it is replaced, and the new list is
            // subscribed so that later edits are recorded too.
            set
            {
                ConnectionFaces_Changing();
                _connectionFaces = value;
                _connectionFaces.Changing += ConnectionFaces_Changing;
                Chain?.WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            }
        }

        /// <summary>
        /// Builds the model only on the first call; later calls keep the existing wireframe.
        /// </summary>
        protected override void InitWireframe()
        {
            if (mWireframeModel == null)
            {
                mWireframeModel = new BuildingBlockWireframeModel();
                CreateWireframe(mWireframeModel, mWireframeModel.RootGroup);
            }
        }

        protected override WireframeEdge AddEdge(WireframeVertex sv, WireframeVertex ev, WireframeModel model)
        {
            return AddEdge(sv, ev, ConnectionFaceEdgeType.NotConnectionFaceEdge, null, model);
        }

        /// <summary>
        /// The model must create BuildingBlockWireframeEdge instances, because the cast result is
        /// used at once to tag the edge with its connection face type and connection.
        /// </summary>
        protected virtual WireframeEdge AddEdge(WireframeVertex sv, WireframeVertex ev, ConnectionFaceEdgeType type, Connection conn,
                                                WireframeModel model)
        {
            var we = model.AddEdge(sv, ev) as BuildingBlockWireframeEdge;
            we.ConnectionFaceEdgeType = type;
            we.Connection = conn;

            return we;
        }
        /// <summary>
        /// Records a copy of the list as it stands when the event fires, so undo gets its own
        /// snapshot.
        /// </summary>
        private void ConnectionFaces_Changing()
        {
            var newProperty = new ObservableList<ConnectionFace>(ConnectionFaces);
            Chain?.WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "ConnectionFaces", newProperty);
        }
        

        public ConnectionFace ActiveConnectionFace
        {
            get { return mActiveConnectionFace; }
            // BlockNotifyUndoRedo runs before the assignment, so the recorded value is the old
            // face.
            set
            {
                BlockNotifyUndoRedo();
                mActiveConnectionFace = value;
            }
        }

        private ObservableList<Connection> _connections = new ObservableList<Connection>();
        public ObservableList<Connection> Connections
        {
            get { return _connections; }
            set
            {
                Connections_Changing();
                _connections = value;
                _connections.Changing += Connections_Changing;
                Chain?.WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            }
        }

        private void Connections_Changing()
        {
            var newProperty = new ObservableList<Connection>(Connections);
            Chain?.WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "Connections", newProperty);
        }

        public BuildingBlockChain Chain
        {
            get { return mChain; }
            // The undo entry goes to the chain held before the assignment, so moving a block out
            // of no chain records nothing, and detaching it records in the chain it leaves.
            set
            {
                BlockNotifyUndoRedo();
                mChain = value;
            }
        }

        /// <summary>
        /// Heights start from the shared configuration when the block is constructed and are then
        /// set by callers or by Read.
        /// </summary>
        protected double mEveHeight = BuildingBlockConfiguration.Instance.EveHeight;
        public double EveHeight
        {
            get { return mEveHeight; }
            set
            {
                BlockNotifyUndoRedo();
                mEveHeight = value; 
            }
        }

        protected double mRidgeHeight = BuildingBlockConfiguration.Instance.RidgeHeight;
        public double RidgeHeight
        {
            get { return mRidgeHeight; }
            set
            {
                BlockNotifyUndoRedo();
                mRidgeHeight= value; 
            }
        }

        protected double mTotalHeight = BuildingBlockConfiguration.Instance.TotalHeight;
        public double TotalHeight
        {
            get { return mTotalHeight; }
            set
            {
                BlockNotifyUndoRedo();
                mTotalHeight = value; 
            }
        }

        // use value -1 to mark the block in creation
        public int ID { get; set; } = -1;

        /// <summary>
        /// Holds the format version last read by Read and stays 0 for a block that was never read.
        /// </summary>
        private byte _version = 0;
        protected virtual byte VersionBuildingBlock { get { return _version; } }

        public virtual bool IsPergola { get { return false; } }

        public virtual bool HideFacesWithHiddenEdges { get { return true; } }

        /// <summary>
        /// Maps each face added through AddConnectionFace to the delegate that computes its offset;
        /// InitConnectionFaceOffset fills it again after a read.
        /// </summary>
        protected Dictionary<ConnectionFace, OffsetCalculator> mOffsetCalculators =
            new Dictionary<ConnectionFace, OffsetCalculator>();
        #endregion fields and properties

        /// <summary>
        /// Subscribes to the initial lists, because the property setters that normally subscribe
        /// are not used for them.
        /// </summary>
        protected BuildingBlock()
        {
            _connectionFaces.Changing += ConnectionFaces_Changing;
            _connections.Changing += Connections_Changing;
        }

        /// <summary>
        /// CallerMemberName supplies the calling setter's name, and reflection reads that
        /// property's current value, so the property must be public and named like its setter. The
        /// callback reapplies parameters and invalidates the scene.
        /// </summary>
        protected void BlockNotifyUndoRedo([CallerMemberName] string property = null)
        {
            Chain?.WireframeGroup.Model.UndoRedo.AddChangedProperty(this, property, 
                                                                     GetType().GetProperty(property).GetValue(this), 
            () =>
            {
                AfterParameterSet();
                Chain?.WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            });
        }
    
        #region Parameters

        /// <summary>
        /// Creates a new instance of the same runtime type through the factory by its type name and
        /// copies only what GetParameters returns.
        /// </summary>
        public override ParametricObject CleanCopy()
        {
            var copyObject = (BuildingBlock)ParametricFactory.Instance.CreateClassInstance(GetType().Name);
            copyObject.SetParameters(GetParameters());
            return copyObject;
        }
        #endregion


        #region Connection

        /// <summary>
        /// Order matters: Synchronize first sizes and moves this block onto the partner's active
        /// face, and only then are the faces registered and the connection recorded on both blocks
        /// and in the partner's chain, which must not be null.
        /// </summary>
        public virtual void ConnectTo(BuildingBlock pBuildingBlock, Connection connection = null)
        {
            if (!pBuildingBlock.ActiveConnectionFace.Origo.ApproximateEquals(ActiveConnectionFace.Origo)) { }
            Synchronize(pBuildingBlock);
            ActiveConnectionFace.RegisterBuildingBlockConnection(pBuildingBlock);
            pBuildingBlock.ActiveConnectionFace.RegisterBuildingBlockConnection(this);

            if (connection == null) connection = CreateConnection(pBuildingBlock);
            pBuildingBlock.Chain.AddConnection(connection);

            pBuildingBlock.Connections.Add(connection);
            Connections.Add(connection);
        }

        protected virtual Connection CreateConnection(BuildingBlock pBuildingBlock)
        {
            return new Connection(pBuildingBlock, this);
        }

        /// <summary>
        /// Unlinks faces first and then connections; each helper handles only the first match it
        /// finds.
        /// </summary>
        public void DetachFrom(BuildingBlock pBuildingBlock)
        {
            DetachFacesFrom(pBuildingBlock);
            DetachConnectionsFrom(pBuildingBlock);
        }

        public void DetachFacesFrom(BuildingBlock pBuildingBlock)
        {
            foreach (var connectionFace in ConnectionFaces)
            {
                if (connectionFace.ConnectedBuildingBlock == pBuildingBlock)
                {
                    connectionFace.UnregisterBuildingBlockConnection(pBuildingBlock);
                    break;
                }
            }

            foreach (var connectionFace in pBuildingBlock.ConnectionFaces)
            {
                if (connectionFace.ConnectedBuildingBlock == this)
                {
                    connectionFace.UnregisterBuildingBlockConnection(this);
                    break;
                }
            }
        }

        /// <summary>
        /// The break after Remove also ends the foreach, so the list is not enumerated again after
        /// it has changed.
        /// </summary>
        public void DetachConnectionsFrom(BuildingBlock pBuildingBlock)
        {
            foreach (var connection in Connections)
            {
                if (connection.Connects(this, pBuildingBlock))
                {
                    Connections.Remove(connection);
                    pBuildingBlock.Connections.Remove(connection);
                    pBuildingBlock.Chain.RemoveConnection(connection);
                    break;
                }
            }
        }

        /// <summary>
        /// Only the two heights are exposed here; any other parameter, including TotalHeight,
        /// returns null.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EveHeight:
                    return mEveHeight;

                case ObjectParameter.RidgeHeight:
                    return mRidgeHeight;
            }

            return null;
        }

        /// <summary>
        /// Rotating by the difference of the normal angles plus π makes the two normals point in
        /// opposite directions. For example, a partner normal at 0 and an own normal at π/2 give 0
        /// − π/2 + π = π/2, which turns the own normal to π. The translation then moves this
        /// block's face origin onto the partner's.
        /// </summary>
        void Synchronize(BuildingBlock pBuildingBlock)
        {
            ActiveConnectionFace.SynchronizeParameters(pBuildingBlock.ActiveConnectionFace);
            UpdateParameters(ActiveConnectionFace);

            double angleDif = pBuildingBlock.ActiveConnectionFace.Normal.Angle - ActiveConnectionFace.Normal.Angle + Math.PI;
            Rotate(angleDif);
            Origo = Origo + pBuildingBlock.ActiveConnectionFace.Origo - ActiveConnectionFace.Origo;
        }

        /// <summary>
        /// Unlike a direct Origo assignment, this setter records undo and invalidates the scene.
        /// </summary>
        public Vect3 BlockOrigo
        {
            get { return Origo; }
            set
            {
                Chain?.WireframeGroup.Model.UndoRedo.AddChangedProperty(this, "BlockOrigo");
                Origo = value;
                Chain?.WireframeGroup.Model.SceneUpdater?.InvalidateBlocks();
            }
        }

        /// <summary>
        /// For each face connected to parentBlock and each parent face connected back to this
        /// block, copies the parameters, lets the subclass check them, then rotates about the face
        /// origin and moves the block so the faces meet. It returns the block reported by the last
        /// matching pair, or null if no pair matches.
        /// </summary>
        public BuildingBlock SynchronizeChanges(BuildingBlock parentBlock)
        {
            BuildingBlock changedBlock = null;
            foreach (var connectionFace in ConnectionFaces)
            {
                if (connectionFace.ConnectedBuildingBlock == parentBlock)
                {
                    foreach (var face in parentBlock.ConnectionFaces)
                    {
                        if (face.ConnectedBuildingBlock == this)
                        {
                            connectionFace.SynchronizeParameters(face);

                            changedBlock = UpdateChangedParameters(connectionFace);
                            double angleDif = face.Normal.Angle - connectionFace.Normal.Angle + Math.PI;
                            base.Rotate(angleDif, connectionFace.Origo);
                            BlockOrigo = BlockOrigo + face.Origo - connectionFace.Origo;
                        }
                    }
                }
            }
            return changedBlock;
        }

        /// <summary>
        /// The abstract update runs only for faces owned by this block; any other face is ignored.
        /// </summary>
        private void UpdateParameters(ConnectionFace pConnectionFace)
        {
            if (ConnectionFaces.Contains(pConnectionFace))
            {
                UpdateParametersImpl(pConnectionFace);
            }
        }

        private BuildingBlock UpdateChangedParameters(ConnectionFace pConnectionFace)
        {
            BuildingBlock changedBlock = null;
            if (ConnectionFaces.Contains(pConnectionFace))
            {
                changedBlock = UpdateCheckedParametersImpl(pConnectionFace);
            }

            return changedBlock;
        }


        /// <summary>
        /// Faces are matched by NumericId rather than by reference, and Single throws unless
        /// exactly one entry matches; the stored delegate is then invoked to compute the offset.
        /// </summary>
        public Vect3 GetConnectionFaceOffset(ConnectionFace pFace)
        {
            return mOffsetCalculators.Where(f => f.Key.NumericId == pFace.NumericId).Single().Value();
        }


        /// <summary>
        /// Turns every face normal by the same angle so the normals stay consistent with the
        /// rotated body.
        /// </summary>
        public override void Rotate(double pAngle)
        {
            base.Rotate(pAngle);
            foreach (var connectionFace in ConnectionFaces)
                connectionFace.Normal = Vect2.Rotate(connectionFace.Normal, pAngle);
        }

        /// <summary>
        /// Returns the first connection whose other block is the block attached to the given face,
        /// or null if there is none.
        /// </summary>
        protected Connection GetConnection(ConnectionFace pConnectionFace)
        {
            foreach (var item in Connections)
            {
                if (item.AnotherBlock(this) == pConnectionFace.ConnectedBuildingBlock)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Dictionary.Add throws when the same face is added twice, and adding to ConnectionFaces
        /// is recorded for undo when a chain is present.
        /// </summary>
        protected void AddConnectionFace(ConnectionFace pFace, OffsetCalculator pOffsetCalculator)
        {
            ConnectionFaces.Add(pFace);
            mOffsetCalculators.Add(pFace, pOffsetCalculator);
        }
        #endregion

        #region saving and restoring dimensions

        public override ParametricObjectDimension createParametricObjectDimension(int type)
        {
            if(type == 2){ // the tag that ParametricObject.Write gives an angle dimension
                return new AngleDimension ();
            } else {
                return new BuildingBlockDimension();
            }
        }

        /// <summary>
        /// Fields are read in the order Write stores them. Heights go through the property setters,
        /// so they may record undo if a chain is set.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            var version = buffer.readByte("Version");
            _version = version;

            base.Read(buffer, linker);

            EveHeight = buffer.readDouble("mEveHeight");
            RidgeHeight = buffer.readDouble("mRidgeHeight");
            TotalHeight = buffer.readDouble("mTotalHeightbuffer");

            var tmpVect = new Vect3();
            tmpVect.Read(buffer);
            Origo = tmpVect;

            Rotation = buffer.readDouble("mRotationAngle");

            // Blocks stored before version 2 carry no ID and keep their current one.
            if (version >= 2) ID = buffer.readInt32("BuildingBlock ID");

            //Connection
            int connectionCount = buffer.readInt32("ConnectionsCount");
            int connectionRef = 0;
            var connections = new List<Connection>();
            for (int listCount = 0; listCount < connectionCount; listCount++)
            {
                connectionRef = buffer.readInt32("ConnectionRef");
                // The value is an index into the linker's connection list, which must already be
                // filled before blocks are read.
                connections.Add(((BuildingBlockContextLinker) linker).connections[connectionRef]);
            }

            Connections = new ObservableList<Connection>(connections);

            // ConnectionFace
            var connectionFaces = new List<ConnectionFace>();
            int connectionFaceCount = buffer.readInt32("ConnectionFacesCountRef");
            for (int i = 0; i < connectionFaceCount; i++) { 
                var type = buffer.readByte("ConnectionFaceType");
                // A type byte of 1 creates Face01, and any other value creates Face02.
                if(type == 1)
                {
                    var face = ((BuildingBlockContextLinker)linker).buildingBlockChainFactory.CreateFace01();
                    face.Read(buffer, (BuildingBlockContextLinker)linker);
                    connectionFaces.Add(face);
                } else {
                    var face = ((BuildingBlockContextLinker)linker).buildingBlockChainFactory.CreateFace02();
                    face.Read(buffer, (BuildingBlockContextLinker)linker);
                    connectionFaces.Add(face);
                }
            }
            
            ConnectionFaces = new ObservableList<ConnectionFace>(connectionFaces);

            // Offset calculators are not stored, so they are rebuilt from the faces just read.
            InitConnectionFaceOffset();

            if (buffer.error()) return false;
            return true;
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            // Always writes version 2, so the ID is always included.
            byte version = 2;

            buffer.writeByte(version, "Version");

            base.Write(buffer, linker);

            buffer.writeDouble((double)EveHeight, "mEveHeight");
            buffer.writeDouble((double)RidgeHeight, "mRidgeHeight");
            buffer.writeDouble((double)TotalHeight, "mTotalHeightbuffer");

            Origo.Write(buffer);

            buffer.writeDouble(Rotation, "mRotationAngle");

            buffer.writeInt32(ID, "BuildingBlock ID");
            
            buffer.writeInt32(Connections.Count, "ConnectionsCount");
            foreach (var item in Connections)
            {
                // Each connection is stored as its position in the linker's shared list, which
                // Read uses to look it up again.
                buffer.writeInt32(((BuildingBlockContextLinker)linker).connections.IndexOf(item), "ConnectionRef");
            }

            buffer.writeInt32(ConnectionFaces.Count, "ConnectionFacesCountRef");
            foreach (var item in ConnectionFaces)
            {
                if(item is Face01) {
                    buffer.writeByte(1, "ConnectionFaceType");
                    (item as Face01).Write(buffer, (BuildingBlockContextLinker)linker);
                }
                else if(item is Face02)
                {
                    buffer.writeByte(2, "ConnectionFaceType");
                    (item as Face02).Write(buffer, (BuildingBlockContextLinker)linker);
                }
            }
            
            
            if (buffer.error()) return false;
            return true;
        }

        #endregion //saving and restoring dimensions
    }
}
