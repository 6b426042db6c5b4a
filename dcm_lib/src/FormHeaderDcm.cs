/*
 * Shows a dcmFile's header as text and as XML on two read-only tabs. Each tab's text is written by
 * the file into a StringWriter when the tab is first shown, then kept. The font and colour
 * properties apply to both boxes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using misc;

namespace dcm_lib {
public partial class FormHeaderDcm: Form {
//------ prop :
dcmFile  m_df;

//------ method :
public FormHeaderDcm(dcmFile dfArg) {
	m_df= dfArg;
	InitializeComponent();
}// FormHeaderDcm()

bool prepairTxt() {
	// A non-empty box means the text is already built, so it is not rebuilt; true is returned only
	// when there is no file or writing fails.
	if(0< txtBTxt.Text.Length) return false;
	if(m_df== null) return true;
	StringWriter	sw= new StringWriter();
	// A true result from swHeader means failure, with the reason in strError.
	if(m_df.swHeader(sw)) {
		MessageBox.Show(this, m_df.strError, this.Text);
		return true;
	}
	txtBTxt.Text= sw.ToString();
	return false;
}// prepairTxt()

bool prepairXml() {
	if(0< txtBXml.Text.Length) return false;
	if(m_df== null) return true;
	StringWriter	sw= new StringWriter();
	if(m_df.swXml(sw)) {
		MessageBox.Show(this, m_df.strError, this.Text);
		sw.Close();
		sw.Dispose();
		sw= null;
		return true;
	}
	txtBXml.Text= sw.ToString();
	return false;
}// prepairXml()

//------ method : プロパティ
public Font font {
	get { return txtBTxt.Font; }
	set {
		txtBTxt.Font= value;
		txtBXml.Font= value;
	}
}// font

public Color	colFore {
	get { return txtBTxt.ForeColor; }
	set {
		txtBTxt.ForeColor= value;
		txtBXml.ForeColor= value;
	}
}// colFore

public Color	colBack {
	get { return txtBTxt.BackColor; }
	set {
		txtBTxt.BackColor= value;
		txtBXml.BackColor= value;
	}
}// colBack

//------ event :
private void FormHeaderDcm_Load(object sender, EventArgs e) {
	try {
		if(m_df== null) return;
		// Only the Text tab is filled at load; the XML waits until its tab is selected.
		this.Text= m_df.strFile;
		prepairTxt();
	} catch(Exception excep) {
		Share.errMsgBox(this, excep);
	}
}

private void tabC_SelectedIndexChanged(object sender, EventArgs e) {
	try {
		switch(tabC.SelectedIndex) {
		case 0:
			prepairTxt();
			break;
		case 1:
			prepairXml();
			break;
		}
	} catch(Exception excep) {
		Share.errMsgBox(this, excep);
	}
}// tabC_SelectedIndexChanged()
}// partial class FormHeaderDcm
}// dcm_lib
