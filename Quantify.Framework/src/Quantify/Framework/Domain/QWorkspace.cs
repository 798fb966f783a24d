/*
 * Top explorer level: a persisted workspace owns its projects through an XPO association and holds
 * fixed-calibration settings. The static factory creates a numbered workspace in the default
 * session, seeds it with one project and one course, saves it, and records its Oid as the current
 * workspace in settings. Saving guarantees at least one project exists, since OnSaving seeds
 * children when there are none, and OnSaved then saves every project. SetActive records the
 * workspace id in settings in the same way.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Calsaria.Quantify.Framework;
using Calsaria.Quantify.Framework.Configuration;
using System.ComponentModel;

namespace Quantify.Framework.Domain
{
    [Serializable]
    public class QWorkspace : QProjectExplorerBaseItem
    {
        protected bool m_FixedCalibrationEnabled;
        protected ProjectExplorerLevel m_CalibrationLevel;

        public QWorkspace(Session session)
            : base(session)
        {
            // Every new instance starts with calibration at workspace level.
            CalibrationLevel = ProjectExplorerLevel.Workspace;
        }

        [Association("projects")]
        public XPCollection<QProject> Projects
        {
            get { return GetCollection<QProject>("Projects"); }
        }

        public bool FixedCalibrationEnabled
        {
            get { return m_FixedCalibrationEnabled; }
            set { 
                SetMemberValue("m_FixedCalibrationEnabled", value);
                OnChanged("FixedCalibrationEnabled");
            }
        }

        #region static methods
        public static QWorkspace CreateWorkspaceWithDefaultNames()
        {
            // Counts existing workspaces to number the new one: with 2 existing, the name becomes
            // "<default name>(3)".
            int objectsCount = new XPQuery<QWorkspace>(Session.DefaultSession).Count();
            string workspaceName = string.Format("{0}({1})", QuantifySettings.DefaultWorkspaceSettings.Name, objectsCount + 1);
            string workspaceDescription = string.Format("{0}({1})", QuantifySettings.DefaultWorkspaceSettings.Description, objectsCount + 1);

            QWorkspace newWorkspace = new QWorkspace(Session.DefaultSession) { Name = workspaceName, Description = workspaceDescription };
            // Children are added before Save, so OnSaving finds one project and does not seed a
            // second.
            AddWorkspaceChilds(newWorkspace);
            newWorkspace.Save();
            // Oid is read after Save, once the object has been persisted.
            QuantifySettings.DefaultWorkspaceSettings.WorkspaceId = newWorkspace.Oid;
            return newWorkspace;
        }

        /// <summary>
        /// Adds one default project with one default course, named after the workspace, in the
        /// workspace's session.
        /// </summary>
        private static QProject AddWorkspaceChilds(QWorkspace initialWorkspace)
        {
            // For a workspace named "W(1)", the project becomes "W(1)_Object(1)" and its course
            // "W(1)_Object(1)_Course(1)".
            string objectName = string.Format("{0}_Object(1)", initialWorkspace.Name);

            QProject project = new QProject(initialWorkspace.Session) { Name = objectName };
            initialWorkspace.Projects.Add(project);

            string projectItemName = string.Format("{0}_Course(1)", objectName);

            QProjectItem course = new QProjectItem(initialWorkspace.Session) { Name = projectItemName };
            project.AddProjectItem(course);
            return project;
        }

        public static QWorkspace GetByName(string workspaceName)
        {
            // Exact equality on Name; FindObject returns the first match, or null when none
            // exists.
            var criteria = new DevExpress.Data.Filtering.BinaryOperator("Name", workspaceName, DevExpress.Data.Filtering.BinaryOperatorType.Equal);
            return Session.DefaultSession.FindObject<QWorkspace>(criteria);
        }
        #endregion

        public QProject AddProject(string name, bool persist)
        {
            // Created in this workspace's session with Workspace set directly, as well as through
            // the collection add on the next line.
            QProject project = new QProject(Session) { Workspace = this, Name = name };
            Projects.Add(project);
            // When persist is false, the project is saved later, when OnSaved saves all projects.
            if(persist)
            {
                project.Save();
            }
            OnChanged("Projects");
            return project;
        }

        public ProjectExplorerLevel CalibrationLevel
        {
            get { return m_CalibrationLevel; }
            set { 
                SetMemberValue("m_CalibrationLevel", value);
                OnChanged("CalibrationLevel");
            }
        }

        protected override void OnSaving()
        {
            // Ensures a workspace is never saved without at least one project.
            if(Projects.Count == 0)
            {
                AddWorkspaceChilds(this);
            }
            
            base.OnSaving();
        }

        protected override void OnSaved()
        {
            // Cascades saving to every project once the workspace itself has been saved.
            foreach (QProject project in Projects)
            {
                project.Save();
            }
        }

        public void SetActive()
        {
            QuantifySettings.DefaultWorkspaceSettings.WorkspaceId = this.Oid;
        }
    }
}
