/*
 * Places a monitor LUT filer, an editor panel and a network panel in two nested split containers.
 * The filer sits in splitContainer1's first pane, and splitContainer2 fills its second pane with
 * the editor first and the network panel second. A native handle assigned through DllCfePtr is
 * passed on to all three child controls. The three ShowHide methods take the same visibility flags
 * and collapse or restore panes, differing in which flag they test first and how much of the
 * layout they change.
 */
using System;
using System.Windows.Forms;

using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    public partial class MonitorLUTEditorPanel : CamEditorPanel
    {
        /// <summary>
        /// Changed only through the DllCfePtr setter, which also forwards the value to the child
        /// controls.
        /// </summary>
        private IntPtr m_DllCfePtr = IntPtr.Zero;
        
        public MonitorLUTEditorPanel()
        {
            InitializeComponent();
        }

        public MLutFiler.MLListViewX MLFiler
        {
            get { return m_MLUTFiler; }
            set { m_MLUTFiler = value; }
        }

        public MLUTEditorX.MLUTEditorXPanel MLUTEditorXPanel
        {
            get { return m_MLUTEditorXPanel; }
            set { m_MLUTEditorXPanel = value; }
        }

        public MLNetWorkComp.MLNetWorkPanelX MLNetworkPanel
        {
            get { return m_NetWorkPanelX; }
            set { m_NetWorkPanelX = value; }
        }

        public IntPtr DllCfePtr
        {
            get { return m_DllCfePtr; }
            set
            {
                // The field is stored first, then the same value goes to the filer (as Cfe), the
                // network panel and the editor; a child swapped in later through MLFiler,
                // MLUTEditorXPanel or MLNetworkPanel gets the handle only when DllCfePtr is
                // assigned again.
                m_DllCfePtr = value;
                m_MLUTFiler.Cfe = m_DllCfePtr;
                m_NetWorkPanelX.DllCfePtr = m_DllCfePtr;
                m_MLUTEditorXPanel.DllCfePtr = m_DllCfePtr;

            }
        }

        /// <summary>
        /// Lays out the panes with the graph-area flag deciding first. Example: graph shown, filer
        /// hidden, network shown gives a collapsed filer pane, editor and network panes open, and a
        /// visible container.
        /// </summary>
        public void ShowHideDrawZone(CFEMLViewPropertyStruct viewProp)
        {
            bool visible = false;
            // Hiding the outer container before changing collapse states lets the changes happen
            // off screen; it is shown again at the end only if some pane remains.
            this.splitContainer1.Visible = visible;

            if (viewProp.IsGraphAreaVisible)
            {
                visible = true;

                this.splitContainer1.Panel2Collapsed = false;
                this.splitContainer2.Panel1Collapsed = false;

                if (viewProp.IsMLFilerVisible == false)
                {
                    this.splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel1Collapsed = false;
                }

                if (viewProp.IsNetworkPanelVisible == false)
                {
                    this.splitContainer2.Panel2Collapsed = true;
                }
                else
                {
                    this.splitContainer2.Panel2Collapsed = false;                    
                }
               
            }
            else
            {
                // Without the graph, the editor pane is collapsed; if the network panel is hidden
                // too, splitContainer1's whole second pane is collapsed and the container stays
                // visible only when the filer is.
                this.splitContainer2.Panel1Collapsed = true;

                if (viewProp.IsNetworkPanelVisible == false)
                {
                    this.splitContainer1.Panel2Collapsed = true;

                    if (viewProp.IsMLFilerVisible == false)
                    {
                        visible = false;
                    }
                    else
                    {
                        visible = true;
                    }
                }
                else
                {
                    visible = true;
                    this.splitContainer1.Panel2Collapsed = false;
                    this.splitContainer2.Panel2Collapsed = false;
                }
               
            }
            
            this.splitContainer1.Visible = visible;
        }

        /// <summary>
        /// Mirrors ShowHideDrawZone, but the network-panel flag decides first and the graph-area
        /// flag takes the secondary role.
        /// </summary>
        public void ShowHideDetailInfo(CFEMLViewPropertyStruct viewProp)
        {
            bool visible = false;
            this.splitContainer1.Visible = visible;

            if (viewProp.IsNetworkPanelVisible)
            {
                visible = true;
                this.splitContainer1.Panel2Collapsed = false;
                this.splitContainer2.Panel2Collapsed = false;

                if (viewProp.IsMLFilerVisible == false)
                {
                    this.splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel1Collapsed = false;
                }

                if (viewProp.IsGraphAreaVisible == false)
                {
                    this.splitContainer2.Panel1Collapsed = true;
                }
                else
                {
                    this.splitContainer2.Panel1Collapsed = false;
                }
            }
            else
            {
                // Without the network panel its pane is collapsed; if the graph is hidden too, the
                // outer second pane collapses and visibility depends on the filer alone.
                this.splitContainer2.Panel2Collapsed = true;

                if (viewProp.IsGraphAreaVisible == false)
                {
                    this.splitContainer1.Panel2Collapsed = true;

                    if (viewProp.IsMLFilerVisible == false)
                    {
                        visible = false;
                    }
                    else
                    {
                        visible = true;
                    }
                }
                else
                {
                    visible = true;
                    this.splitContainer1.Panel2Collapsed = false;
                    this.splitContainer2.Panel1Collapsed = false;
                }
            }

            this.splitContainer1.Visible = visible;

        }

       
        /// <summary>
        /// Handles only the all-hidden case and the filer pane; the states of splitContainer2 and
        /// of splitContainer1's second pane stay as earlier calls left them.
        /// </summary>
        public void ShowHideCfeInfo(CFEMLViewPropertyStruct viewProp)
        {
            if ((viewProp.IsGraphAreaVisible == false) && (viewProp.IsMLFilerVisible == false) && (viewProp.IsNetworkPanelVisible == false))
            {
                this.splitContainer1.Visible = false;
                return;
            }

            if (viewProp.IsMLFilerVisible == false)
            {                
                this.splitContainer1.Panel1Collapsed = true;                
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
            
            this.splitContainer1.Visible = true;
        }
    }
}
