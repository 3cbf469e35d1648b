/*
 * Declares the fields of a WinForms user control: two header labels, a context menu, and the
 * panels, group boxes and labels it holds. The fields are grouped by panel, and the digit after
 * each name's first letter matches its panel. It also keeps references to a MainForm, a DataTable
 * and an int flag. Dispose releases the components container before handing off to the base class.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TTR01U21 {
    public partial class SettCtrl : UserControl {
    
        /// <summary>
        /// Container for non-visual components. It can stay null, so Dispose checks it before use.
        /// </summary>
        IContainer components;

        Label lbName;
        Label lbConf;

        Panel panel0;

        TimeCtrl ctrlTime;

        Panel panel1;

        GroupBox g1GrfF;
        Label l1GFmn, l1FGen, l1GFp6, l1GFp5, l1GFp4, l1GFp3, l1GFp2, l1GFp1, l1GFmx;

        GroupBox g1GrfL;
        Label l1GLmn, l1LGen, l1GLp6, l1GLp5, l1GLp4, l1GLp3, l1GLp2, l1GLp1, l1GLmx;

        GroupBox g1GrfT;
        Label l1Tgrf, l1GTmn, l1GTp6, l1GTp5, l1GTp4, l1GTp3, l1GTp2, l1GTp1, l1GTmx;

        GroupBox g1Week;
        /// <summary>
        /// Declares 28 labels, suffixed 01 to 28, in a non-numeric order. Declaration order alone
        /// does not set their position on screen.
        /// </summary>
        Label 
       l1Wk04,  
       l1Wk08,  
       l1Wk03,  
       l1Wk07,  
       l1Wk02,  
       l1Wk12,  
       l1Wk06,  
       l1Wk11,  
       l1Wk01, 
       l1Wk16,  
       l1Wk10,  
       l1Wk15,  
       l1Wk05, 
       l1Wk20,  
       l1Wk14,  
       l1Wk19,  
       l1Wk09, 
       l1Wk24,  
       l1Wk18,  
       l1Wk23,  
       l1Wk13, 
       l1Wk28,  
       l1Wk22,  
       l1Wk27,  
       l1Wk17, 
       l1Wk26,  
       l1Wk21, 
       l1Wk25;

        GroupBox g1Cont;
        Label l1ModC, l1Kupr, l1Tupr, l1Thod, l1Toff, l1Nize;

        GroupBox g1Pump;
        Label l1Nrst, l1Ttrn, l1Trst, l1Tstp, l1Trun, l1ModP;

        GroupBox g1Avar;
        Label l1NTav, l1TavH, l1TavL, f1TavH, f1TavL; 

        Panel panel2;

        GroupBox g2Cont;
        Label l2TrtL, l2ModC, l2TrtH, l2Tupr, l2Kupr, l2Thod, l2Toff, l2Norm, l2Nize; 

        GroupBox g2Pump;
        Label l2Nrst, l2Ttrn, l2Trst, l2Tstp, l2Trun, l2ModP;

        GroupBox g2Avar;
        Label l2NTav, l2TavH, l2TavL, f2TavH, f2TavL;

        GroupBox g2Week;
        /// <summary>
        /// Same 28-label set as the panel1 week group, repeated for panel2.
        /// </summary>
        Label 
       l2Wk04,  
       l2Wk08,  
       l2Wk03,  
       l2Wk07,  
       l2Wk02,  
       l2Wk12,  
       l2Wk06,  
       l2Wk11,  
       l2Wk01, 
       l2Wk16,  
       l2Wk10,  
       l2Wk15,  
       l2Wk05, 
       l2Wk20,  
       l2Wk14,  
       l2Wk19,  
       l2Wk09, 
       l2Wk24,  
       l2Wk18,  
       l2Wk23,  
       l2Wk13, 
       l2Wk28,  
       l2Wk22,  
       l2Wk27,  
       l2Wk17, 
       l2Wk26,  
       l2Wk21, 
       l2Wk25;

        Panel panel4;

        GroupBox g4Pump;
        Label l4Nrst, l4Ttrn, l4Trst, l4Trpp, l4Tstp, l4Trun, l4Twpp, l4ModP;

        GroupBox g4Cont;
        Label l4ModC, l4Typp;

        ContextMenuStrip context;

        /// <summary>
        /// These fields are not child controls, and Dispose does not release them.
        /// </summary>
        MainForm mainForm;
        DataTable dataTable;

        /// <summary>
        /// An int field, so it starts at 0 until something assigns it.
        /// </summary>
        int ChangeTag;


        protected override void Dispose(bool disposing) {
            // disposing is true only on an explicit Dispose call. On the finalizer path, managed
            // objects are left alone.
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            // The base call also disposes the child controls added to this control's Controls
            // collection.
            base.Dispose(disposing);
        }
    }
}
