using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Managed documents and their versions. Every version is one file in the document folder
    /// (scSettings.DocumentPath) named DOC&lt;DOCID&gt;_V&lt;Version&gt;.&lt;type&gt;; tbl_DocumentVersion.Filename
    /// holds that name, tbl_Documents.Filename the name of the file first imported. The Version of a
    /// document is its active version (see getActiveVersion).
    /// </summary>
    public class clDocuments
    {
        public NodeWatchDataSet.tbl_DocumentsDataTable tblDocument = new NodeWatchDataSet.tbl_DocumentsDataTable();
        public NodeWatchDataSet.tbl_DocumentVersionDataTable tblDocumentVersion = new NodeWatchDataSet.tbl_DocumentVersionDataTable();
        public NodeWatchDataSetTableAdapters.tbl_DocumentsTableAdapter tbl_DocumentsTableAdapter = new NodeWatchDataSetTableAdapters.tbl_DocumentsTableAdapter();
        public NodeWatchDataSetTableAdapters.tbl_DocumentVersionTableAdapter tbl_DocumentVersionTableAdapter = new NodeWatchDataSetTableAdapters.tbl_DocumentVersionTableAdapter();
        public NodeWatchDataSetTableAdapters.tbl_NodeToDocumentTableAdapter tbl_NodeToDocumentTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToDocumentTableAdapter();

        /// <summary>
        /// Source files of versions that are not saved yet; Save copies them into the document folder.
        /// </summary>
        private readonly Dictionary<DataRow, string> newFiles = new Dictionary<DataRow, string>();

        /// <summary>
        /// Loads the documents assigned to the node and all their versions.
        /// </summary>
        public void FillByNodeID(int NodeID)
        {
            tblDocumentVersion.Clear();
            tblDocument.Clear();
            tbl_DocumentsTableAdapter.ClearBeforeFill = true;
            tbl_DocumentsTableAdapter.FillByNodeID(tblDocument, NodeID);
            tbl_DocumentVersionTableAdapter.ClearBeforeFill = true;
            tbl_DocumentVersionTableAdapter.FillByNodeID(tblDocumentVersion, NodeID);
        }

        /// <summary>
        /// Loads all documents and all versions.
        /// </summary>
        public void FillAll()
        {
            tblDocumentVersion.Clear();
            tblDocument.Clear();
            tbl_DocumentsTableAdapter.ClearBeforeFill = true;
            tbl_DocumentsTableAdapter.Fill(tblDocument);
            tbl_DocumentVersionTableAdapter.ClearBeforeFill = true;
            tbl_DocumentVersionTableAdapter.Fill(tblDocumentVersion);
        }

        /// <summary>
        /// Versions of the document in memory, newest first.
        /// </summary>
        public DataRow[] getVersions(DataRow drDocument)
        {
            return tblDocumentVersion.Select("DOCID = " + (int)drDocument["DOCID"], "Version DESC");
        }

        /// <summary>
        /// The newest valid version; without a valid one the newest version; 0 when there is none.
        /// </summary>
        public int getActiveVersion(DataRow drDocument)
        {
            int newest = 0, valid = 0;
            foreach (DataRow v in getVersions(drDocument))
            {
                int nr = (int)v["Version"];
                if (nr > newest) newest = nr;
                if ((bool)v["Valid"] && nr > valid) valid = nr;
            }
            return valid > 0 ? valid : newest;
        }

        public string getFilePath(DataRow drVersion)
        {
            return Path.Combine(scSettings.DocumentPath, drVersion["Filename"].ToString());
        }

        /// <summary>
        /// Adds the next version of the document for the file; the file is copied into the document
        /// folder by Save.
        /// </summary>
        public DataRow AddVersion(DataRow drDocument, string SourceFile, string Comment)
        {
            int next = 1;
            foreach (DataRow v in getVersions(drDocument))
            {
                next = Math.Max(next, (int)v["Version"] + 1);
            }
            DataRow dr = tblDocumentVersion.NewRow();
            dr["DOCID"] = drDocument["DOCID"];
            dr["Version"] = next;
            dr["Comment"] = Comment ?? "";
            dr["Filetype"] = Path.GetExtension(SourceFile).TrimStart('.').ToUpper();
            object bitmap = getIcon(SourceFile);
            dr["Bitmap"] = bitmap;
            dr["CreatedFrom"] = dr["ChangedFrom"] = Environment.UserName;
            dr["CreateDate"] = dr["ChangeDate"] = DateTime.Now;
            dr["FreeDate"] = dr["ValidDate"] = DBNull.Value;
            tblDocumentVersion.Rows.Add(dr);
            newFiles[dr] = SourceFile;

            if (drDocument["Filename"].ToString() == "")
            {
                drDocument["Filename"] = Path.GetFileName(SourceFile);
            }
            return dr;
        }

        /// <summary>
        /// Writes the document and its versions. A new document gets its DOCID from the database and
        /// its versions take it over before their files are copied into the document folder.
        /// </summary>
        public void Save(DataRow drDocument)
        {
            int oldID = (int)drDocument["DOCID"];
            int active = getActiveVersion(drDocument);
            if (active > 0)
            {
                DataRow drActive = tblDocumentVersion.Rows.Find(new object[] { oldID, active });
                drDocument["Version"] = active;
                drDocument["Filetype"] = drActive["Filetype"];
                drDocument["Bitmap"] = drActive["Bitmap"];
            }
            if (drDocument.RowState != DataRowState.Unchanged)
            {
                tbl_DocumentsTableAdapter.Update(drDocument);
            }

            int DOCID = (int)drDocument["DOCID"];
            DataRow[] versions = tblDocumentVersion.Select("DOCID = " + oldID);
            foreach (DataRow v in versions)
            {
                if (oldID != DOCID) v["DOCID"] = DOCID;
                string source;
                if (newFiles.TryGetValue(v, out source))
                {
                    string name = "DOC" + DOCID + "_V" + v["Version"] + Path.GetExtension(source);
                    File.Copy(source, Path.Combine(scSettings.DocumentPath, name), true);
                    v["Filename"] = name;
                    newFiles.Remove(v);
                }
            }
            tbl_DocumentVersionTableAdapter.Update(versions);
        }

        /// <summary>
        /// Drops the unsaved changes of the document's versions.
        /// </summary>
        public void RejectVersions(DataRow drDocument)
        {
            foreach (DataRow v in getVersions(drDocument))
            {
                newFiles.Remove(v);
                v.RejectChanges();
            }
        }

        /// <summary>
        /// Deletes the document, its versions with their files and its assignments to nodes.
        /// </summary>
        public void Delete(DataRow drDocument)
        {
            int DOCID = (int)drDocument["DOCID"];
            DataRow[] versions = getVersions(drDocument);
            foreach (DataRow v in versions)
            {
                string file = getFilePath(v);
                if (v["Filename"].ToString() != "" && File.Exists(file))
                {
                    File.Delete(file);
                }
                newFiles.Remove(v);
                v.Delete();
            }
            tbl_DocumentVersionTableAdapter.Update(versions);
            tbl_NodeToDocumentTableAdapter.DeleteByDOCID(DOCID);
            drDocument.Delete();
            tbl_DocumentsTableAdapter.Update(drDocument);
        }

        /// <summary>
        /// Opens the file of a version with its program. Unless Edit is set, a write-protected copy
        /// in the temp folder is opened, so the stored version stays as it is.
        /// </summary>
        public void Open(DataRow drVersion, bool Edit)
        {
            string file = getFilePath(drVersion);
            try
            {
                if (!File.Exists(file))
                {
                    MessageBox.Show("Die Datei " + file + " wurde nicht gefunden.", "Dokument öffnen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!Edit)
                {
                    string copy = Path.Combine(Path.GetTempPath(), Path.GetFileName(file));
                    if (File.Exists(copy)) File.SetAttributes(copy, FileAttributes.Normal);
                    File.Copy(file, copy, true);
                    File.SetAttributes(copy, FileAttributes.ReadOnly);
                    file = copy;
                }
                Process.Start(file);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Dokument öffnen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The stored symbol of a document or version; an empty 16x16 bitmap when there is none.
        /// </summary>
        public Image getBitmap(object Bitmap)
        {
            byte[] data = Bitmap as byte[];
            if (data != null && data.Length > 0)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream(data))
                    using (Image img = Image.FromStream(ms))
                    {
                        return new Bitmap(img);
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// The symbol the system associates with the file, as PNG; DBNull when there is none.
        /// </summary>
        private static object getIcon(string file)
        {
            Icon icon = null;
            try
            {
                icon = scDocument.ExtractAssociatedIcon(file);
            }
            catch (Exception)
            {
                // Without the Windows shell the framework's own lookup is used.
                try { icon = Icon.ExtractAssociatedIcon(file); } catch (Exception) { }
            }
            if (icon == null) return DBNull.Value;
            using (icon)
            using (Bitmap bmp = icon.ToBitmap())
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
