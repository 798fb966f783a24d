using System;
using DevExpress.Xpo;
using Quantify.Framework;
using Quantify.Framework.Domain;

namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Summary description for QProject.
    /// </summary>
    [Serializable()]
    public class QProject : QProjectExplorerBaseItem
    {
        #region Fields

        private XPCollection<QProjectItem> m_ProjectItems;
    	protected QWorkspace m_Workspace;		

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for design time
        /// </summary>
        public QProject(Session session) : base(session) { }

        #endregion Constructors

        #region Properties 

		/// <summary>
		/// Gets the project items.
		/// </summary>
        [Association("projectItems")]
		public XPCollection<QProjectItem> ProjectItems
		{
			get { return GetCollection<QProjectItem>("ProjectItems"); }
		}
		/// <summary>
		/// Gets or sets the workspace.
		/// </summary>
		/// <value>The workspace.</value>
		[Association("projects")]
		public QWorkspace Workspace
		{
			get { return m_Workspace; }
			set
            {
                SetMemberValue("m_Workspace", value);
            }
		}

        #endregion Properties

        #region Methods (4)

        // Public Methods (1) 

        /// <summary>
        /// Adds to workspace.
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        public void AddToWorkspace(QWorkspace workspace)
        {
            // Set through the property, so the change is recorded and the workspace's Projects
            // collection takes the project.
            Workspace = workspace;
        }

        // Public Virtual Methods (2) 

		/// <summary>
		/// Adds the project item.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="persist">if set to <c>true</c> [persist].</param>
		/// <returns></returns>
		public virtual QProjectItem AddProjectItem(string name, bool persist)
		{
			// The item is created in this project's session, so it is saved together with the
			// project.
			QProjectItem projectItem = new QProjectItem(Session);
			projectItem.Project = this;
			projectItem.Name = name;
			ProjectItems.Add(projectItem);

			// Save persists the project. The change notice is raised either way.
			if (persist)
				Save();

			OnChanged("ProjectItems");
			return projectItem;

		}

		/// <summary>
		/// Adds the project item.
		/// </summary>
		/// <param name="projectItem">The project item.</param>
		/// <returns></returns>
		public virtual QProjectItem AddProjectItem( QProjectItem projectItem)
		{
			projectItem.Project = this;
            ProjectItems.Add(projectItem);
            OnChanged("ProjectItems");
			return projectItem;
		}

		// Protected Override Methods (1) 

		/// <summary>
		/// Called when [saving].
		/// </summary>
		protected override void OnSaving()
		{
			// A project is never saved without items. An empty project gets one default item named
			// "<Name>_Course(1)".
			if (ProjectItems.Count == 0)
			{
				string itemName = String.Format("{0}_Course({1})", Name,
					ProjectItems.Count + 1);
				ProjectItems.Add(new QProjectItem(Session) { Name = itemName });
			}

			base.OnSaving();
		}

        #endregion Methods

    }
}
