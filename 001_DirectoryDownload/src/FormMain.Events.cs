/*
 * Connects the main form's UI events to its query and mapping routines. Pager controls re-run a
 * directory query for the requested page, and changing the direction type re-runs the query
 * button's handler. Double-clicking a HIS directory row maps or unmaps it according to its flag
 * text. The interface grid edits its bound DataTable directly, adding blank rows or deleting the
 * current row's match, and the directory grid paints a one-based number in each row header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryDownload{
    public partial class FormMain : Form{
        #region ResultPage Events
        private void pgDownload_PageChanged(object sender, object pagingSource, int pageIndex, int count){
            // The interface combo's selected value is parsed as an int, so a non-numeric value
            // throws here before any query runs.
            int index = int.Parse(cbxInterface.SelectedValue.ToString());
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, pageIndex, count, dgvDirectoy, index);
        }

        private void pgHISDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count){
            // The page size is fixed at 50 here, and the pager's count argument is not passed on.
            queryHISDirectory(pageIndex, 50);
        }

        private void pgCenterDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count){
            queryHISInsuDirectory(rbgDirecType_C.SelectedIndex, pageIndex, count, dgvCenterDirectory, int.Parse(cbxInterface.SelectedValue.ToString()));
        }

        #endregion

        #region ControlEvents
        private void rbgDirecType_ValueChanged(object sender, int index, string text){
            // Reusing the query button's handler makes a type change refresh results the same way
            // a click does.
            this.btnQuery_Click(null, new EventArgs());
        }

        #endregion

        #region Mapping

        private void tsmiCancleMapping_Click(object sender, EventArgs e){
            CancleMapping();
        }

        private void tsmiMapping_Click(object sender, EventArgs e){
            Mapping();
        }

        private void dgvHISDirectory_DoubleClick(object sender, EventArgs e){
            // The current page is captured first so the list can be reloaded at the same page
            // after mapping changes.
            int pageIndex      = pgHISDirect.ActivePage;
            string state       = dgvHISDirectory.Rows[dgvHISDirectory.CurrentRow.Index].Cells["flag"].Value.ToString();
            // The flag cell reads 未对照 (not mapped) or 已对照 (mapped); any other text skips both
            // actions but still reaches the reload below.
            if (state == "未对照"){
                Mapping();
            }else if(state == "已对照"){
                CancleMapping();
            }
            if (rbAll.Checked) {
                queryHISDirectory(pageIndex, 50);
            }
        }


        #endregion

        #region 警示条纹

        private void dgvDirectoy_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        }

        private void dgvDirectoy_CellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        private void rbSingleDown_CheckedChanged(object sender, EventArgs e) {

        }

        private void dgvDirectoy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e){
            // The header rectangle is 4 pixels narrower than the header so the right-aligned
            // number keeps off its edge; for example, RowIndex 0 draws "1".
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgvDirectoy.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvDirectoy.RowHeadersDefaultCellStyle.Font, rectangle, dgvDirectoy.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        #endregion

        private void rbAutoDown_CheckedChanged(object sender, EventArgs e){

        }

        private void uiRadioButton2_CheckedChanged(object sender, EventArgs e) {

        }

        private void btnIntefaceQuery_Click(object sender, EventArgs e){
            queryInterfaceBasicInfo(rbgInterface.SelectedIndex);
        }

        private void rbgInterface_ValueChanged(object sender, int index, string text){
            queryInterfaceBasicInfo(index);
        }

        private void btnInterfaceAdd_Click(object sender, EventArgs e){
            dgvInterface.ReadOnly = false;
            DataTable dt = (DataTable) dgvInterface.DataSource;
            DataRow dr = dt.NewRow();
            // The blank row is appended to the bound table and shows up in the grid through data
            // binding.
            dt.Rows.Add(dr);
        }

        private void btnInterfaceDelete_Click(object sender, EventArgs e){
            dgvInterface.ReadOnly = true;
            DataTable dt       = (DataTable)dgvInterface.DataSource;
            int current        = dgvInterface.CurrentRow.Index;
            string ID          = dgvInterface.CurrentRow.Cells["ID"].Value.ToString();
            string interfaceID = dgvInterface.CurrentRow.Cells["InterfaceID"].Value.ToString();
            // Single quotes in the interface value are doubled to fit DataTable filter syntax, and
            // drs[0] needs at least one match, or it throws.
            DataRow[] drs      = dt.Select("ID = " + ID +" AND InterfaceNO='"+ interfaceID.Replace("'", "''") +"'");
            // DataRow.Delete marks an existing row as Deleted until AcceptChanges, while a row
            // added since the last AcceptChanges is removed at once.
            drs[0].Delete();            
            dgvInterface.ReadOnly = false;
        }

    }
}
