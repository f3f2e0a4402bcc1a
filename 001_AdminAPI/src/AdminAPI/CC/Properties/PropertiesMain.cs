using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Wrapper;


namespace AdminAPI.CC.Properties
{
    /// <summary>
    /// Switches between subviews according to the current PropertiesId value.
    /// </summary>
    public class PropertiesMain : DbVariableView
    {

        private PropertiesEventHandler ec;
        /// <summary>
        /// Raised after PropertiesNone reports a new properties record. Add and remove are
        /// synchronized on the instance.
        /// </summary>
        [Description("Called when properties are created"), DefaultValue((string)null)]
        public event PropertiesEventHandler PropertiesEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add  {ec+=value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove  {ec-=value;}
        }

        public PropertiesMain() : base()
        {
            InitializeComponent();
        }


        #region Variable view management
        #region Data initialization

        public override void Init()
        {
            // PropertiesId -1 shows PropertiesNone, and null shows no view. Any other value falls
            // back to PropertiesTab with m_Parameter.
            PropertiesEventHandler PropertiesCriated = new PropertiesEventHandler(PropertiesNone_PropertiesCreated);

            // Provided parameters must be mentioned here
            this.AddProvidedParFromParent("PropertiesId",
                "UserId",
                "StationId","GroupId",
                "PortId","PortTypeId");

            // Propertiesy patriace konkretnemu objektu
            AddView(-1m, typeof(PropertiesNone), PropertiesCriated);

            // Prazdna Properties
            AddView(null, (Type)null);

            // Default view
            SetDefaultView(typeof(PropertiesTab),m_Parameter);

            // Variable parameter
            SetVariablePar("PropertiesId");

        }

        /// <summary>
        /// The incoming event type is ignored, and subscribers always receive Created with the new
        /// Id.
        /// </summary>
        private void PropertiesNone_PropertiesCreated(PropertiesEventType EventType, decimal Id)
        {
             if (ec!=null) ec(PropertiesEventType.Created,Id); 
        }
        #endregion




        #endregion
        #region Database serves
        /// <summary>
        /// A null par skips the script entirely, so done is never called for it.
        /// </summary>
        public static void AssignPropertiesCommon(string par, decimal id, string table, DbXmlTaskDone done)
        {
            if (par == null) return;

            // The script takes table, par and id, which is not the order of this method's
            // parameters.
            DbXmlExecutor.Execute("CCAssignPropertiesCommon", done, table, par, id);
        }

        /// <summary>
        /// SidId must parse as a decimal in the current culture. Otherwise the script never runs
        /// and done is called with a null task.
        /// </summary>
        public static void CreateFsTables(string SidType, string SidId, DbXmlTaskDone done = null)
        {
            try
            {
                DbXmlExecutor.Execute("CCCreateFsTables", done, SidType, decimal.Parse(SidId));
            }
            catch
            {
                if (done != null)
                    done(null);
            }
        }

        /// <summary>
        /// Same rules as CreateFsTables: an unparsable SidId, or any exception, calls done with
        /// a null task.
        /// </summary>
        public static void DeleteFsTables(string SidType, string SidId, DbXmlTaskDone done = null)
        {
            try
            {
                DbXmlExecutor.Execute("CCDeleteFsTables", done, SidType, decimal.Parse(SidId));
            }
            catch
            {
                if (done != null)
                    done(null);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PropertiesMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PropertiesMain";
            this.Size = new System.Drawing.Size(497, 418);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
