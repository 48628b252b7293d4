/*
 * Builds a WinForms tree of article categories in the background. loadTree fetches the category
 * rows once, creates a node per row, links each node to its parent through a table keyed by id,
 * and returns the top-level nodes, optionally filtered by id. doTask stores that array in the
 * public treeNodes field, then reports success with the row and link counts or reports the
 * exception message. In every case it then calls the collection helper, and treeNodes is assigned
 * only when loadTree returns without throwing.
 */
using PrileTro.Dao;
using PrileTro.Entity;
using RaltaFen.Task;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PrileTro.Task
{
    public class AsyncTaskTreeArticle : AsyncTask
    {
        public TreeNode[] treeNodes;
        /// <summary>
        /// Is matched against each top-level node's Tag.ToString(), so entries must use that exact
        /// text, for example "12"; null or an empty list keeps every top-level node.
        /// </summary>
        private List<string> rootCategoryIds = null;
        private int rowCnt = 0;         // 加载的数据总行数
        private int nodeCnt = 0;        // 构造的节点数

        public AsyncTaskTreeArticle(Form form, List<string> rootCategoryIds = null) : base(form)
        {
            this.rootCategoryIds = rootCategoryIds;
        }

        protected override void doTask()
        {
            try
            {
                treeNodes = loadTree();

                successCallback("加载完成：rowCnt = " + rowCnt + "，nodeCnt = " + nodeCnt);
            }
            catch (Exception ex)
            {
                failureCallback("加载失败：" + ex.Message);
            }
            finally
            {
                RaltaFen.Utils.CollectGC();
            }
        }

        private TreeNode[] loadTree()
        {
            int parentId = 0;
            TreeNode[] treeNodeArray = null;

            // 先加载分类数据
            List<ArticleCategory> articleCategories = ArticleDAO.GetCategories(parentId);
            if (articleCategories != null && articleCategories.Count > 0)
            {
                rowCnt = articleCategories.Count;

                // Holds every node before any linking, with the root under key 0, so a child
                // listed before its parent still finds it in the second pass. Hashtable.Add throws
                // on a repeated key, so a duplicate category id ends in failureCallback.
                Hashtable ht1 = new Hashtable();

                TreeNode rootNode = new TreeNode("RootNode");
                rootNode.Tag = 0;
                ht1.Add(0, rootNode);

                TreeNode[] nodeArray = new TreeNode[rowCnt];
                for (int i = 0; i < rowCnt; i++)
                {
                    ArticleCategory articleCategory = articleCategories[i];
                    nodeArray[i] = new TreeNode(articleCategory.Name);
                    nodeArray[i].Tag = articleCategory.Id;
                    nodeArray[i].ImageIndex = 1;        // 标记为尚未填充子节点
                    nodeArray[i].SelectedImageIndex = 1;
                    ht1.Add(articleCategory.Id, nodeArray[i]);
                }

                for (int i = 0; i < rowCnt; i++)
                {
                    ArticleCategory articleCategory = articleCategories[i];

                    TreeNode currentNode = ht1[articleCategory.Id] as TreeNode;
                    TreeNode parentNode = ht1[articleCategory.ParentId] as TreeNode;
                    // A row whose ParentId matches no loaded id is left unattached, so it and its
                    // whole subtree drop out of the result and it is not counted. For example, 5
                    // rows with one such row give rowCnt 5 and nodeCnt 4.
                    if (currentNode != null && parentNode != null)
                    {
                        parentNode.Nodes.Add(currentNode);
                        if (parentNode.ImageIndex == 1)
                        {
                            parentNode.ImageIndex = 0;            // 标记为已填充子节点
                            parentNode.SelectedImageIndex = 0;
                        }
                        ++nodeCnt;
                    }
                }

                // 只有一个根节点
                if (rootNode.Nodes.Count > 0)
                {
                    List<TreeNode> treeNodes = new List<TreeNode>();
                    for (int i = 0; i < rootNode.Nodes.Count; i++)
                    {
                        TreeNode treeNode = rootNode.Nodes[i];
                        string tag = treeNode.Tag.ToString();
                        bool author = false;
                        if (rootCategoryIds != null && rootCategoryIds.Count > 0)
                        {
                            if (rootCategoryIds.Contains(tag))
                            {
                                author = true;
                            }
                        }
                        else
                        {
                            author = true;
                        }

                        if (author)
                        {
                            treeNodes.Add(treeNode);
                        }
                    }

                    // Is an empty array when the filter removes every top-level node; no rows, or
                    // no node under the root, leave the result null instead.
                    treeNodeArray = treeNodes.ToArray();
                }
            }

            return treeNodeArray;
        }
    }
}
