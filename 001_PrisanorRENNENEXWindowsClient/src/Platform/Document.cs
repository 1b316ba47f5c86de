/*
 * Stores post documents in the documents table and loads all of one post's documents, ordered by
 * name, into Documents. Save stamps Modified, then inserts when DocumentID is still 0 and updates
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A document of a post; Content is the RTF text.</summary>
	public class Document
	{
		public long DocumentID { get; internal set; }
		public Post ParentPost { get; set; }
		public string Name { get; set; } = "";
		public string Content { get; set; } = "";
		public DateTime Modified { get; internal set; } = DateTime.Now;
		public DataProvider myDataProvider { get; set; }

		public void Save(User user)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			// Stamped before the values array is built, so the row and the object carry the same
			// time.
			Modified = DateTime.Now;
			object[] values = { ParentPost.PostID, Name, Content, Modified, DocumentID };
			// The INSERT ignores the trailing DocumentID, which only the UPDATE uses, as @p4.
			if (DocumentID == 0)
				DocumentID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO documents (post_id, name, content, modified) VALUES (@p0, @p1, @p2, @p3) RETURNING document_id", values));
			else
				provider.ExecuteNonQuery("UPDATE documents SET post_id = @p0, name = @p1, content = @p2, modified = @p3 WHERE document_id = @p4", values);
		}
	}

	public class Documents : List<Document>
	{
		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the post's documents by name.</summary>
		public void Load(User user, Post post)
		{
			Clear();
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			// The post must not be null. The list is cleared before the query, so a failing query
			// leaves it empty.
			foreach (DataRow row in provider.GetDataTable("SELECT * FROM documents WHERE post_id = @p0 ORDER BY name", post.PostID).Rows)
				Add(new Document { DocumentID = Convert.ToInt64(row["document_id"]), ParentPost = post, Name = (string)row["name"], Content = (string)row["content"], Modified = (DateTime)row["modified"], myDataProvider = provider });
		}
	}
}
