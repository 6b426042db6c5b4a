/*
 * Lets a user view and change four folder paths kept in Conf (Wlww, Gamma, Clut, Combi), each with
 * its own row of buttons, and on a second tab set the UI language and font and open an about box.
 * Typing in a path box marks that row as edited through a taint property, which enables the revert
 * and apply buttons and tints the box. Applying writes the path to Conf only if the folder exists,
 * and reverting reloads the box from Conf. The copy button copies the default folder into the
 * configured one and is enabled only for an unedited row whose path differs from the default.
 * Window position, size, font and language are stored in application settings, and m_isLoaded
 * keeps the setup done in FormMain_Load from saving settings or marking rows as edited.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ui_prinerix;
using misc;
using common_config;
using Microsoft.VisualBasic.FileIO;

namespace common_configurator
{
//-------
// Form.
//-------
public partial class FormMain : Form
{
////////////
// Member //
////////////

private Properties.Settings appSetting = Properties.Settings.Default;
/// <summary>
/// Point sizes that Ctrl+mouse wheel steps through. The search loops in FormMain_MouseWheel depend
/// on this array being in ascending order.
/// </summary>
private float[] afSizeFont = { 6f, 7f, 8f, 9f, 10f, 11f, 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f, 28f, 36f,48f, 72f };
/// <summary>
/// Stays false until the end of FormMain_Load. The move, resize, text-change and language handlers
/// check it, so placing the window, selecting the language and filling the text boxes during load
/// neither save settings nor mark rows as edited.
/// </summary>
private bool m_isLoaded;
/// <summary>
/// Backing fields for the four taint properties. True means the text box has changed since it was
/// last loaded, applied or reverted.
/// </summary>
private bool m_isTaintWlww;
private bool m_isTaintGamma;
private bool m_isTaintClut;
private bool m_isTaintCombi;
/// <summary>
/// Reentrancy guard for FormMain_MouseWheel. It is set while a wheel-driven font change is being
/// applied.
/// </summary>
private bool m_isCtrlWheel;

////////
// IF //
////////

//--------------
// taint state.
//--------------
private bool isTaintWlww {
  get { return m_isTaintWlww; }
  set {
    // Returns early when the value is unchanged. Otherwise it enables the revert and apply buttons
    // only while the row is edited and tints the box salmon, and the other three taint properties
    // follow the same pattern. The copy button is not touched here; the updateCopy methods handle
    // it.
    if (m_isTaintWlww == value) { return; }
    m_isTaintWlww = value;
    btnWlwwDis.Enabled = m_isTaintWlww;
    btnWlwwConf.Enabled = m_isTaintWlww;
    txtBWlww.BackColor = m_isTaintWlww ? Color.LightSalmon : Color.White;
  }
}
//--------------
// taint state.
//--------------
private bool isTaintGamma {
  get { return m_isTaintGamma; }
  set {
    if (m_isTaintGamma == value) { return; }
    m_isTaintGamma = value;
    btnGammaDis.Enabled = m_isTaintGamma;
    btnGammaConf.Enabled = m_isTaintGamma;
    txtBGamma.BackColor = m_isTaintGamma ? Color.LightSalmon : Color.White;
  }
}
//--------------
// taint state.
//--------------
private bool isTaintClut {
  get { return m_isTaintClut; }
  set {
    if (m_isTaintClut == value) { return; }
    m_isTaintClut = value;
    btnClutDis.Enabled = m_isTaintClut;
    btnClutConf.Enabled = m_isTaintClut;
    txtBClut.BackColor = m_isTaintClut ? Color.LightSalmon : Color.White;
  }
}
//--------------
// taint state.
//--------------
private bool isTaintCombi {
  get { return m_isTaintCombi; }
  set {
    if (m_isTaintCombi == value) { return; }
    m_isTaintCombi = value;
    btnCombiDis.Enabled = m_isTaintCombi;
    btnCombiConf.Enabled = m_isTaintCombi;
    txtBCombi.BackColor = m_isTaintCombi ? Color.LightSalmon : Color.White;
  }
}
//-----------
// update.
//-----------
private void updateCopyWlww() {
  // The copy button is enabled only when the row has no pending edit and the configured folder
  // differs from the default folder. Callers run this again after changing the taint state or the
  // Conf path.
  bool a = ! isTaintWlww;
 if ( Conf.strDirWlww == Conf.strDirWlwwDef ) a = false;
  btnWlwwCopy.Enabled = a;
}
//-----------
// update.
//-----------
private void updateCopyGamma() {
  bool a = ! isTaintGamma;
  if ( Conf.strDirGamma == Conf.strDirGammaDef ) a = false;
  btnGammaCopy.Enabled = a;
}
//-----------
// update.
//-----------
private void updateCopyClut() {
  bool a = ! isTaintClut;
  if ( Conf.strDirClut == Conf.strDirClutDef ) a = false;
  btnClutCopy.Enabled = a;
}
//-----------
// update.
//-----------
private void updateCopyCombi() {
  bool a = ! isTaintCombi;
  if ( Conf.strDirCombi == Conf.strDirCombiDef ) a = false;
  btnCombiCopy.Enabled = a;
}
//--------------
// on resized.
//--------------
private void onResizedDir() {
  // All four path boxes share the tab's client width minus a 16-pixel margin.
  txtBWlww.Width = tabPDir.ClientSize.Width - 16;
  txtBGamma.Width = txtBWlww.Width;
  txtBClut.Width = txtBWlww.Width;
  txtBCombi.Width = txtBWlww.Width;
  const double legend_rate = 0.2;
  const double bdis_rate = 0.15;
  const double bdef_rate = 0.25;
  // Column widths are fractions of the box width. For a 500-pixel box: xbdis = 100, xbref = 75 and
  // xbdef = 125.
  int xbdis = (int)( txtBWlww.Width * legend_rate );
  int xbref = (int)( txtBWlww.Width * bdis_rate );
  int xbdef = (int)( txtBWlww.Width * bdef_rate );
  // The Wlww row is laid out right to left with 6-pixel gaps. Dis ends at the box's right edge,
  // Open sits to its left and Def to the left of Open; with the widths above, Open.Left = Dis.Left
  // − 81 and Def.Left = Open.Left − 131.
  btnWlwwDis.Width  = xbdis; btnWlwwDis.Left = txtBWlww.Right - xbdis;
  btnWlwwOpen.Width = xbref; btnWlwwOpen.Left = btnWlwwDis.Left - 6 - xbref;
  btnWlwwDef.Width  = xbdef; btnWlwwDef.Left = btnWlwwOpen.Left - 6 - xbdef;
  // Every other button copies width and Left from the Wlww row. This forms three columns:
  // Def/Copy, Open/Ref and Dis/Conf.
  btnWlwwConf.Width = xbdis; btnWlwwConf.Left = btnWlwwDis.Left;
  btnGammaDis.Width = xbdis; btnGammaDis.Left = btnWlwwDis.Left;
  btnGammaConf.Width = xbdis; btnGammaConf.Left = btnWlwwDis.Left;
  btnClutDis.Width = xbdis; btnClutDis.Left = btnWlwwDis.Left;
  btnClutConf.Width = xbdis; btnClutConf.Left = btnWlwwDis.Left;
  btnCombiDis.Width = xbdis; btnCombiDis.Left = btnWlwwDis.Left;
  btnCombiConf.Width = xbdis; btnCombiConf.Left = btnWlwwDis.Left;
  btnWlwwRef.Width = xbref; btnWlwwRef.Left = btnWlwwOpen.Left;
  btnGammaOpen.Width = xbref; btnGammaOpen.Left = btnWlwwOpen.Left;
  btnGammaRef.Width = xbref; btnGammaRef.Left = btnWlwwOpen.Left;
  btnClutOpen.Width = xbref; btnClutOpen.Left = btnWlwwOpen.Left;
  btnClutRef.Width = xbref; btnClutRef.Left = btnWlwwOpen.Left;
  btnCombiOpen.Width = xbref; btnCombiOpen.Left = btnWlwwOpen.Left;
  btnCombiRef.Width = xbref; btnCombiRef.Left = btnWlwwOpen.Left;
  btnWlwwCopy.Width = xbdef; btnWlwwCopy.Left = btnWlwwDef.Left;
  btnGammaDef.Width = xbdef; btnGammaDef.Left = btnWlwwDef.Left;
  btnGammaCopy.Width = xbdef; btnGammaCopy.Left = btnWlwwDef.Left;
  btnClutDef.Width = xbdef; btnClutDef.Left = btnWlwwDef.Left;
  btnClutCopy.Width = xbdef; btnClutCopy.Left = btnWlwwDef.Left;
  btnCombiDef.Width = xbdef; btnCombiDef.Left = btnWlwwDef.Left;
  btnCombiCopy.Width = xbdef; btnCombiCopy.Left = btnWlwwDef.Left;
}
//-----------
// set font
//-----------
private void setFontDir( Font fontArg ) {
  // A null font leaves everything unchanged.
  if ( fontArg == null ) { return; }
  // The combo box gets the new font first because its resulting height sets the button height. For
  // example, a 20-pixel combo gives (int)(20 × 1.2) = 24-pixel buttons.
  cmBLang.Font = fontArg;
  int hbutton = (int)( cmBLang.Height * ( 1 + 0.2 ) );
  foreach( Control a in tabPDir.Controls ) if ( a != null ) {
    a.Font = fontArg;
    Button b = a as Button; if ( b != null ) { b.Height = hbutton; }
  }
  // Section labels are bold at 1.2 times the size, so a 10-point font gives 12-point bold labels.
  Font fb = new Font( fontArg.FontFamily, fontArg.SizeInPoints * ( 1 + 0.2f ), FontStyle.Bold );
  lblWlww.Font = fb;
  lblGamma.Font = fb;
  lblClut.Font = fb;
  lblCombi.Font = fb;
  {
    // Rows are stacked top to bottom with 6-pixel gaps. Each row has a Def line (with Open, Dis
    // and the label), a Copy line (with Ref and Conf), and then the text box. Each Top is taken
    // from the Bottom set just before, so these statements must stay in this order. btnWlwwDef
    // keeps its designer Top and anchors the stack.
    btnWlwwCopy.Top = btnWlwwDef.Bottom + 6;
    {
      btnWlwwRef.Top = btnWlwwCopy.Top;
      btnWlwwConf.Top = btnWlwwCopy.Top;
    }
  }
  txtBWlww.Top = btnWlwwCopy.Bottom + 6;
  // The next row starts 6 pixels below the previous row's text box, and this repeats for Clut and
  // Combi.
  btnGammaDef.Top = txtBWlww.Bottom + 6;
  {
    btnGammaOpen.Top = btnGammaDef.Top;
    btnGammaDis.Top = btnGammaDef.Top;
    {
      lblGamma.Top = btnGammaDef.Top;
    }
  }
  btnGammaCopy.Top = btnGammaDef.Bottom + 6;
  {
    btnGammaRef.Top = btnGammaCopy.Top;
    btnGammaConf.Top = btnGammaCopy.Top;
  }
  txtBGamma.Top = btnGammaCopy.Bottom + 6;
  btnClutDef.Top = txtBGamma.Bottom + 6;
  {
    btnClutOpen.Top = btnClutDef.Top;
    btnClutDis.Top = btnClutDef.Top;
    {
      lblClut.Top = btnClutDef.Top;
    }
  }
  btnClutCopy.Top = btnClutDef.Bottom + 6;
  {
    btnClutRef.Top = btnClutCopy.Top;
    btnClutConf.Top = btnClutCopy.Top;
  }
  txtBClut.Top = btnClutCopy.Bottom + 6;
  btnCombiDef.Top = txtBClut.Bottom + 6;
  {
    btnCombiOpen.Top = btnCombiDef.Top;
    btnCombiDis.Top = btnCombiDef.Top;
    {
      lblCombi.Top = btnCombiDef.Top;
    }
  }
  btnCombiCopy.Top = btnCombiDef.Bottom + 6;
  {
    btnCombiRef.Top = btnCombiCopy.Top;
    btnCombiConf.Top = btnCombiCopy.Top;
  }
  txtBCombi.Top = btnCombiCopy.Bottom + 6;
}
//--------------
// on resized.
//--------------
private void onResizedSet() {
  // The settings-tab controls all take the tab's client width minus 16 pixels.
  cmBLang.Width = tabPSet.ClientSize.Width - 16;
  btnFont.Width = cmBLang.Width;
  btnAbout.Width = cmBLang.Width;
}
//-----------
// set font
//-----------
private void setFontSet( Font fontArg ) {
  if ( fontArg == null ) { return; }
  foreach( Control a in tabPSet.Controls ) if ( a != null ) { a.Font = fontArg; }
  // This is computed after the fonts are applied, so the combo height reflects the new font.
  int hbutton = (int)( cmBLang.Height * ( 1 + 0.2 ) );
  // lblLang keeps its designer position; everything below it is stacked from its Bottom with 3-
  // and 6-pixel gaps.
  cmBLang.Top = lblLang.Bottom + 3;
  btnFont.Top = cmBLang.Bottom + 6;
  btnFont.Height = hbutton;
  btnAbout.Top = btnFont.Bottom + 6;
  btnAbout.Height = hbutton;
}
//--------------
// on resized.
//--------------
private void onResized() {
  // This recomputes widths and horizontal positions for both tabs. The font methods set only
  // fonts, heights and Tops.
  onResizedSet();
  onResizedDir();
}
//-----------
// set font
//-----------
private void setFont( Font fontArg ) {
  // This applies the font and vertical layout to both tabs. It does not set widths, so callers
  // follow it with a resize pass.
  setFontSet( fontArg );
  setFontDir( fontArg );
}

/////////
// CTR //
/////////

//--------------
// constructor
//--------------
public FormMain() {
  m_isLoaded = false;
  // The UI culture must be set before InitializeComponent, because ApplyResources looks up
  // localized text and layout for the current UI culture. A null or empty strLang leaves the
  // thread's culture unchanged.
  string a = appSetting.strLang; if ( a != null && 0 < a.Length ) { Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( a ); }
  InitializeComponent();
}

///////////
// EVENT //
///////////

//--------
// load.
//--------
private void FormMain_Load(object sender, EventArgs e) {
  // This restores the saved location and size through Wnd.setWithinScreen. The resulting Move and
  // Resize events save nothing because m_isLoaded is still false.
  Wnd.setWithinScreen( this, appSetting.ptFormMain, appSetting.szFormMain, new Size( 585, 412 ) );
  int a = 0;
  // Maps the stored language code to a combo index: "en" gives 1, "ja" gives 2, and anything else,
  // including an empty string, gives 0. The following check falls back to 0 if the combo has fewer
  // items than that.
  switch( appSetting.strLang ) {
    case "en": a = 1; break;
    case "ja": a = 2; break;
  }
  if ( a < 0 || cmBLang.Items.Count <= a ) { a = 0; }
  // This raises SelectedIndexChanged, which does nothing yet because m_isLoaded is false.
  cmBLang.SelectedIndex = a;
  setFont( appSetting.fontAll );
  onResized();
  {
    // Filling the boxes raises TextChanged, which is ignored during load. The updateCopy calls
    // read taint flags that are still false at this point.
    txtBWlww.Text = Conf.strDirWlww;
    txtBGamma.Text = Conf.strDirGamma;
    txtBClut.Text = Conf.strDirClut;
    txtBCombi.Text = Conf.strDirCombi;
    updateCopyWlww();
    updateCopyGamma();
    updateCopyClut();
    updateCopyCombi();
    isTaintWlww = false;
    isTaintGamma = false;
    isTaintClut = false;
    isTaintCombi = false;
  }
  // This is set last, so that every event raised during load is ignored.
  m_isLoaded = true;
}
//-------
// move.
//-------
private void FormMain_Move(object sender, EventArgs e) {
  try {
    // Each move after load is saved to settings immediately.
    if ( ! m_isLoaded ) { return; }
    appSetting.ptFormMain = this.Location;
    appSetting.Save();
  } catch ( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------
// resize.
//---------
private void FormMain_Resize(object sender, EventArgs e) {
  try {
    if ( ! m_isLoaded ) { return; }
    appSetting.szFormMain = this.Size;
    appSetting.Save();
  } catch ( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//-----------
// allways.
//-----------
private void FormMain_MouseWheel(object sender, MouseEventArgs e) {
  // The wheel changes the font only while Ctrl is held.
  if ( 0 == ( ModifierKeys & Keys.Control ) ) return;
  if ( m_isCtrlWheel ) return;
  try {
    m_isCtrlWheel = true;
    Font f0 = appSetting.fontAll;
    float s0 = f0.SizeInPoints;
    float s1 = 0;
    // A positive delta picks the first size larger than the current one, and zero or a negative
    // delta picks the last size smaller than it. For 13 pt, up gives 14 and down gives 12. At 72
    // up, nothing is larger, so s1 stays 0 and is clamped to 72; likewise down from 6 stays at 6.
    if ( 0 < e.Delta ) {
      for( int i = 0; i < afSizeFont.Length; i++ ) { if ( s0 < afSizeFont[ i ] ) { s1 = afSizeFont[ i ]; break; } }
      if ( 0 == s1 ) { s1 = afSizeFont[ afSizeFont.Length - 1 ]; }
    } else {
      for( int i = afSizeFont.Length - 1; 0 <= i; i-- ) { if ( afSizeFont[ i ] < s0 ) { s1 = afSizeFont[ i ]; break; } }
      if ( 0 == s1 ) { s1 = afSizeFont[ 0 ]; }
    }
    // The new font keeps the family and style and changes only the size. It is saved before being
    // applied.
    Font f1 = new Font( f0.FontFamily, s1, f0.Style );
    appSetting.fontAll = f1;
    appSetting.Save();
    setFont( f1 );
    onResized();
  } catch ( Exception ee ) {
    Share.errMsgBox( this, ee );
  } finally {
    // The guard is cleared even when applying the font throws.
    m_isCtrlWheel = false;
  }
}
//------------------
// tab page 1resize
//------------------
private void tabPDir_Resize(object sender, EventArgs e) {
  try {
    onResizedDir();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//------------------
// tab page 2resize
//------------------
private void tabPSet_Resize(object sender, EventArgs e) {
  try {
    onResizedSet();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//------------
// copy menu
//------------
private void btnWlwwCopy_Click(object sender, EventArgs e) {
  try {
    // Copies the default folder tree into the configured folder from Conf, not from the text box.
    // The copy shows the shell's progress and overwrite dialogs, and a user cancel is silently
    // ignored.
    FileSystem.CopyDirectory( Conf.strDirWlwwDef, Conf.strDirWlww, UIOption.AllDialogs, UICancelOption.DoNothing );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// open button.
//---------------
private void btnWlwwOpen_Click(object sender, EventArgs e) {
  try {
    // A path that does not exist is ignored with no message.
    if ( ! Directory.Exists( txtBWlww.Text ) ) { return; }
    Share.openShell( txtBWlww.Text );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// ref buttonl.
//--------------
private void btnWlwwRef_Click(object sender, EventArgs e) {
  try {
    FolderBrowserDialog FBD = new FolderBrowserDialog();
    // The folder browser starts at the typed path if it exists, otherwise at the configured path.
    if ( Directory.Exists( txtBWlww.Text ) ) { FBD.SelectedPath = txtBWlww.Text; } else { FBD.SelectedPath = Conf.strDirWlww; }
    if ( DialogResult.OK != FBD.ShowDialog( this ) ) { FBD.Dispose(); return; }
    // Assigning the text raises TextChanged, which marks the row as edited when the path actually
    // differs.
    txtBWlww.Text = FBD.SelectedPath;
    FBD.Dispose();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//------------
// copy menu
//------------
private void btnGammaCopy_Click(object sender, EventArgs e) {
  try {
    FileSystem.CopyDirectory( Conf.strDirGammaDef, Conf.strDirGamma, UIOption.AllDialogs, UICancelOption.DoNothing );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// open button.
//---------------
private void btnGammaOpen_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBGamma.Text ) ) { return; }
    Share.openShell( txtBGamma.Text );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// ref buttonl.
//--------------
private void btnGammaRef_Click(object sender, EventArgs e) {
  try {
    FolderBrowserDialog FBD = new FolderBrowserDialog();
    if ( Directory.Exists( txtBGamma.Text ) ) { FBD.SelectedPath = txtBGamma.Text; } else { FBD.SelectedPath = Conf.strDirGamma; }
    if ( DialogResult.OK != FBD.ShowDialog( this ) ) { FBD.Dispose(); return; }
    txtBGamma.Text = FBD.SelectedPath;
    FBD.Dispose();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//------------
// copy menu
//------------
private void btnClutCopy_Click(object sender, EventArgs e) {
  try {
    FileSystem.CopyDirectory( Conf.strDirClutDef, Conf.strDirClut, UIOption.AllDialogs, UICancelOption.DoNothing );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// open button.
//---------------
private void btnClutOpen_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBClut.Text ) ) { return; }
    Share.openShell( txtBClut.Text );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// ref buttonl.
//--------------
private void btnClutRef_Click(object sender, EventArgs e) {
  try {
    FolderBrowserDialog FBD = new FolderBrowserDialog();
    if ( Directory.Exists( txtBClut.Text ) ) { FBD.SelectedPath = txtBClut.Text; } else { FBD.SelectedPath = Conf.strDirClut; }
    if ( DialogResult.OK != FBD.ShowDialog( this ) ) { FBD.Dispose(); return; }
    txtBClut.Text = FBD.SelectedPath;
    FBD.Dispose();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//------------
// copy menu
//------------
private void btnCombiCopy_Click(object sender, EventArgs e) {
  try {
    FileSystem.CopyDirectory( Conf.strDirCombiDef, Conf.strDirCombi, UIOption.AllDialogs, UICancelOption.DoNothing );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// open button.
//---------------
private void btnCombiOpen_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBCombi.Text ) ) { return; }
    Share.openShell( txtBCombi.Text );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// configure.
//---------------
private void btnWlwwConf_Click(object sender, EventArgs e) {
  try {
    // Only an existing folder can be applied; otherwise a message is shown and nothing changes.
    // After storing the path in Conf, the row is cleared and the copy button is re-evaluated
    // against the new path.
    if ( ! Directory.Exists( txtBWlww.Text ) ) { MessageBox.Show( this, "Folder not found: " + txtBWlww.Text, this.Text ); return; }
    Conf.strDirWlww = txtBWlww.Text;
    isTaintWlww = false;
    updateCopyWlww();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// configure.
//---------------
private void btnGammaConf_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBGamma.Text ) ) { MessageBox.Show( this, "Folder not found: " + txtBGamma.Text, this.Text ); return; }
    Conf.strDirGamma = txtBGamma.Text;
    isTaintGamma = false;
    updateCopyGamma();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// configure.
//---------------
private void btnClutConf_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBClut.Text ) ) { MessageBox.Show( this, "Folder not found: " + txtBClut.Text, this.Text ); return; }
    Conf.strDirClut = txtBClut.Text;
    isTaintClut = false;
    updateCopyClut();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// configure.
//---------------
private void btnCombiConf_Click(object sender, EventArgs e) {
  try {
    if ( ! Directory.Exists( txtBCombi.Text ) ) { MessageBox.Show( this, "Folder not found: " + txtBCombi.Text, this.Text ); return; }
    Conf.strDirCombi = txtBCombi.Text;
    isTaintCombi = false;
    updateCopyCombi();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// taint legend.
//---------------
private void txtBWlww_TextChanged(object sender, EventArgs e) {
  try {
    if ( ! m_isLoaded ) { return; }
    // Any change after load marks the row as edited. The copy button keeps its state until the row
    // is next applied or reverted.
    isTaintWlww = true;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// taint legend.
//---------------
private void txtBGamma_TextChanged(object sender, EventArgs e) {
  try {
    if ( ! m_isLoaded ) { return; }
    isTaintGamma = true;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// taint legend.
//---------------
private void txtBClut_TextChanged(object sender, EventArgs e) {
  try {
    if ( ! m_isLoaded ) { return; }
    isTaintClut = true;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// taint legend.
//---------------
private void txtBCombi_TextChanged(object sender, EventArgs e) {
  try {
    if ( ! m_isLoaded ) { return; }
    isTaintCombi = true;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// dis button.
//--------------
private void btnWlwwDis_Click(object sender, EventArgs e) {
  try {
    // Reloading the text raises TextChanged, which sets the taint flag. That is why the flag is
    // cleared afterwards, not before.
    txtBWlww.Text = Conf.strDirWlww;
    isTaintWlww = false;
    updateCopyWlww();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// dis button.
//--------------
private void btnGammaDis_Click(object sender, EventArgs e) {
  try {
    txtBGamma.Text = Conf.strDirGamma;
    isTaintGamma = false;
    updateCopyGamma();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// dis button.
//--------------
private void btnClutDis_Click(object sender, EventArgs e) {
  try {
    txtBClut.Text = Conf.strDirClut;
    isTaintClut = false;
    updateCopyClut();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// dis button.
//--------------
private void btnCombiDis_Click(object sender, EventArgs e) {
  try {
    txtBCombi.Text = Conf.strDirCombi;
    isTaintCombi = false;
    updateCopyCombi();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------------
// ref buttonl.
//--------------
private void btnCombiRef_Click(object sender, EventArgs e) {
  try {
    FolderBrowserDialog FBD = new FolderBrowserDialog();
    if ( Directory.Exists( txtBCombi.Text ) ) { FBD.SelectedPath = txtBCombi.Text; } else { FBD.SelectedPath = Conf.strDirCombi; }
    if ( DialogResult.OK != FBD.ShowDialog( this ) ) { FBD.Dispose(); return; }
    txtBCombi.Text = FBD.SelectedPath;
    FBD.Dispose();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// def buttonl.
//---------------
private void btnWlwwDef_Click(object sender, EventArgs e) {
  try {
    // This only fills the box with the default path, which marks the row as edited. The user must
    // still apply it for Conf to change.
    txtBWlww.Text = Conf.strDirWlwwDef;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// def buttonl.
//---------------
private void btnGammaDef_Click(object sender, EventArgs e) {
  try {
    txtBGamma.Text = Conf.strDirGammaDef;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// def buttonl.
//---------------
private void btnClutDef_Click(object sender, EventArgs e) {
  try {
    txtBClut.Text = Conf.strDirClutDef;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//---------------
// def buttonl.
//---------------
private void btnCombiDef_Click(object sender, EventArgs e) {
  try {
    txtBCombi.Text = Conf.strDirCombiDef;
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//-------
// lang.
//-------
private void cmBLang_SelectedIndexChanged(object sender, EventArgs e) {
  try {
    if ( m_isLoaded ) {
      // The message is shown before the code is stored. Index 0 stores an empty string, which the
      // constructor treats as keeping the current culture. The constructor reads strLang only when
      // a FormMain is created, so the choice affects the next one.
      MessageBox.Show( this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, this.Text );
      switch( cmBLang.SelectedIndex ) {
        case 1: appSetting.strLang = "en"; break;
        case 2: appSetting.strLang = "ja"; break;
        default: appSetting.strLang = ""; break;
      }
      appSetting.Save();
    }
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------
// font.
//--------
private void btnFont_Click(object sender, EventArgs e) {
  try {
    FontDialog FD = new FontDialog();
    FD.Font = appSetting.fontAll;
    if ( DialogResult.OK != FD.ShowDialog( this ) ) { FD.Dispose(); return; }
    // The chosen font is saved and applied to both tabs. Afterwards only the settings tab's widths
    // are recomputed.
    appSetting.fontAll = FD.Font;
    appSetting.Save();
    setFont( FD.Font );
    FD.Dispose();
    onResizedSet();
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}
//--------
// about.
//--------
private void btnAbout_Click(object sender, EventArgs e) {
  try {
    // Shows the about form modally, owned by this form.
    FormAbout FA = new FormAbout();
    FA.ShowDialog( this );
  } catch( Exception ee ) {
    Share.errMsgBox( this, ee );
  }
}

}
}
