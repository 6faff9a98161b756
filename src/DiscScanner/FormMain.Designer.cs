using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DiscScanner
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        //__________________________________________________________________________________________
        //
        // InitializeComponent
        //
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.SCANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.diskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUploadSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSendBackSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorDiscs1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemUploadAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.setPostponedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
			this.showPosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemLoadFromFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAutomaticFilling = new System.Windows.Forms.ToolStripMenuItem();
			this.basisOfLastUploadedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.basisOfPreviousDiscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.basisOfMemorizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.memorizeDiscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAutomaticFillingAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorDiscs2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDuplicateSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemStartProcessing = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorDiscs3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemGetRawDiscs = new System.Windows.Forms.ToolStripMenuItem();
			this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDataDrivers = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDataLocations = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDataVehicles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDataTrailers = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terminalIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLanguageMagyar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRoman = new System.Windows.Forms.ToolStripMenuItem();
			this.сербианToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.selectScannerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.calibrateScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanningOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.howDoIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFastKeys = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorFastKey = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutMScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadTesztPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.loadDuplexTestPageimageFromServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.createInfoImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ENToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripMain = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelCharts = new System.Windows.Forms.Panel();
			this.contextMenuStripDisk = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemUploadChart1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteChart1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSendBackChart1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();

            this.toolStripMenuItemAutomaticFilling1 = new System.Windows.Forms.ToolStripMenuItem();
			this.basisOfLastUploadedDiscToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.basisOfPreviousDiscToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.basisOfMemorizedDiscToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.memDiscToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateDiscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();

			this.backSideHandlingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setOfMemorizedDiscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.memorizeDiscToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();

			this.deleteBackSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.showDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frontSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bothSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelData = new System.Windows.Forms.Panel();
			this.checkBoxEmptyDisc = new System.Windows.Forms.CheckBox();
			this.pictureBoxFine1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxFine0 = new System.Windows.Forms.PictureBox();
			this.panelFinishDate = new System.Windows.Forms.Panel();
			this.panelStartDate = new System.Windows.Forms.Panel();
			this.buttonUpload = new System.Windows.Forms.Button();
			this.panelDataDriving = new System.Windows.Forms.Panel();
			this.label20 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelMaxContinuouslyDriving = new System.Windows.Forms.Label();
			this.labelDailyDrivingTime = new System.Windows.Forms.Label();
			this.pictureBoxComment = new System.Windows.Forms.PictureBox();
			this.contextMenuStripComment = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.addNewCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyCommentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textBoxRemarks = new System.Windows.Forms.TextBox();
			this.labelRemarks = new System.Windows.Forms.Label();
			this.tabControlVehicle = new System.Windows.Forms.TabControl();
			this.tabPageVehicle1 = new System.Windows.Forms.TabPage();
			this.pictureBoxCalcDistance1 = new System.Windows.Forms.PictureBox();
			this.labelCalcDistance1 = new System.Windows.Forms.Label();
			this.buttonAddVehicle1 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxFinishCountry1 = new System.Windows.Forms.ComboBox();
			this.comboBoxStartCountry1 = new System.Windows.Forms.ComboBox();
			this.textBoxFinishLocation1 = new System.Windows.Forms.TextBox();
			this.textBoxStartLocation1 = new System.Windows.Forms.TextBox();
			this.labelFinishLocation = new System.Windows.Forms.Label();
			this.labelStartLocation = new System.Windows.Forms.Label();
			this.labelDistance1 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.labelHeaderDistance1 = new System.Windows.Forms.Label();
			this.labelFinishOdometer1 = new System.Windows.Forms.Label();
			this.textBoxTrailer1 = new System.Windows.Forms.TextBox();
			this.textBoxVehicle1 = new System.Windows.Forms.TextBox();
			this.textBoxFinishOdometer1 = new System.Windows.Forms.TextBox();
			this.textBoxStartOdometer1 = new System.Windows.Forms.TextBox();
			this.labelStartOdometer1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.labelNumber1 = new System.Windows.Forms.Label();
			this.tabPageVehicle2 = new System.Windows.Forms.TabPage();
			this.pictureBoxCalcDistance2 = new System.Windows.Forms.PictureBox();
			this.labelCalcDistance2 = new System.Windows.Forms.Label();
			this.buttonAddVehicle2 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxFinishCountry2 = new System.Windows.Forms.ComboBox();
			this.comboBoxStartCountry2 = new System.Windows.Forms.ComboBox();
			this.textBoxFinishLocation2 = new System.Windows.Forms.TextBox();
			this.textBoxStartLocation2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelDistance2 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.labelHeaderDistance2 = new System.Windows.Forms.Label();
			this.labelFinishOdometer2 = new System.Windows.Forms.Label();
			this.textBoxTrailer2 = new System.Windows.Forms.TextBox();
			this.textBoxVehicle2 = new System.Windows.Forms.TextBox();
			this.textBoxFinishOdometer2 = new System.Windows.Forms.TextBox();
			this.textBoxStartOdometer2 = new System.Windows.Forms.TextBox();
			this.labelStartOdometer2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.labelNumber2 = new System.Windows.Forms.Label();
			this.tabPageVehicle3 = new System.Windows.Forms.TabPage();
			this.pictureBoxCalcDistance3 = new System.Windows.Forms.PictureBox();
			this.labelCalcDistance3 = new System.Windows.Forms.Label();
			this.buttonAddVehicle3 = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxFinishCountry3 = new System.Windows.Forms.ComboBox();
			this.comboBoxStartCountry3 = new System.Windows.Forms.ComboBox();
			this.textBoxFinishLocation3 = new System.Windows.Forms.TextBox();
			this.textBoxStartLocation3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelDistance3 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.labelHeaderDistance3 = new System.Windows.Forms.Label();
			this.labelFinishOdometer3 = new System.Windows.Forms.Label();
			this.textBoxTrailer3 = new System.Windows.Forms.TextBox();
			this.textBoxVehicle3 = new System.Windows.Forms.TextBox();
			this.textBoxFinishOdometer3 = new System.Windows.Forms.TextBox();
			this.textBoxStartOdometer3 = new System.Windows.Forms.TextBox();
			this.labelStartOdometer3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelNumber3 = new System.Windows.Forms.Label();
			this.listBoxDropDown = new System.Windows.Forms.ListBox();
			this.textBoxDriverName = new System.Windows.Forms.TextBox();
			this.labelCrewMode = new System.Windows.Forms.Label();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.labelStartTime = new System.Windows.Forms.Label();

            this.listViewRecords = new System.Windows.Forms.ListView();
			this.columnHeaderFrom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTo = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPeriod = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMode = new System.Windows.Forms.ColumnHeader();

			this.contextMenuStripRecords = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemMark = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMark24 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMark06 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMark12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.clearPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMarkStartPoint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.change_to_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.change_to_driving_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.change_to_work_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.change_to_availability_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.change_to_rest_ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.insert_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insert_driving_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insert_work_ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.insert_availability_ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.insert_rest_ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.delete_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteall_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.merge_with_next_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.merge_with_prev_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.modify_time_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorMark = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFerryTrain = new System.Windows.Forms.ToolStripMenuItem();
			this.insertferryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteferryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBorderCrossing = new System.Windows.Forms.ToolStripMenuItem();
			this.insertborderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteborderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutOfScopeBegin = new System.Windows.Forms.ToolStripMenuItem();
			this.insertOutOfScopeBeginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteOutOfScopeBeginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutOfScopeEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.insertOutOfScopeEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteOutOfScopeEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.insertShiftBeginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteShiftBeginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
			this.insertShiftEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteShiftEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.load_original_state_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undo_last_state_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			this.buttonAddDriver = new System.Windows.Forms.Button();
			this.labelFinishDate = new System.Windows.Forms.Label();
			this.dateTimePickerFinishDate = new System.Windows.Forms.DateTimePicker();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelDriverName = new System.Windows.Forms.Label();
			this.panelImage = new System.Windows.Forms.Panel();
			this.labelCountry = new System.Windows.Forms.Label();
			this.pictureBoxSpeedConnector = new System.Windows.Forms.PictureBox();
			this.panelSpeed = new System.Windows.Forms.Panel();
			this.pictureBoxAnimatedGif = new System.Windows.Forms.PictureBox();
			this.labelSavingPath = new System.Windows.Forms.Label();
			this.labelClock = new System.Windows.Forms.Label();
			this.pictureBoxDisk = new System.Windows.Forms.PictureBox();
			this.openFileDialogBmp = new System.Windows.Forms.OpenFileDialog();
			this.labelMode = new System.Windows.Forms.Label();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.timerMouseMove = new System.Windows.Forms.Timer(this.components);
			this.toolTipCampFire = new System.Windows.Forms.ToolTip(this.components);
			this.timerDetectPaper = new System.Windows.Forms.Timer(this.components);
			this.timerStoring = new System.Windows.Forms.Timer(this.components);
			this.timerHideCountry = new System.Windows.Forms.Timer(this.components);
			this.menuStripMain.SuspendLayout();
			this.statusStripMain.SuspendLayout();
			this.contextMenuStripDisk.SuspendLayout();
			this.panelData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFine0)).BeginInit();
			this.panelDataDriving.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxComment)).BeginInit();
			this.contextMenuStripComment.SuspendLayout();
			this.tabControlVehicle.SuspendLayout();
			this.tabPageVehicle1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance1)).BeginInit();
			this.tabPageVehicle2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance2)).BeginInit();
			this.tabPageVehicle3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance3)).BeginInit();
			this.contextMenuStripRecords.SuspendLayout();
			this.panelImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeedConnector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnimatedGif)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisk)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			resources.ApplyResources(this.menuStripMain, "menuStripMain");
			this.menuStripMain.BackgroundImage = null;
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SCANToolStripMenuItem,
			this.diskToolStripMenuItem,
			this.dataToolStripMenuItem,
			this.settingsToolStripMenuItem,
			this.helpToolStripMenuItem,
			this.toolStripMenuItem7,
			this.testToolStripMenuItem,
			this.SRToolStripMenuItem,
			this.ROToolStripMenuItem,
			this.HUToolStripMenuItem,
			this.ENToolStripMenuItem});
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.TabStop = true;
			this.toolTipCampFire.SetToolTip(this.menuStripMain, resources.GetString("menuStripMain.ToolTip"));
			this.toolTipMain.SetToolTip(this.menuStripMain, resources.GetString("menuStripMain.ToolTip1"));
			// 
			// SCANToolStripMenuItem
			// 
			resources.ApplyResources(this.SCANToolStripMenuItem, "SCANToolStripMenuItem");
			this.SCANToolStripMenuItem.BackgroundImage = null;
			this.SCANToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SCANToolStripMenuItem.Name = "SCANToolStripMenuItem";
			this.SCANToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.SCANToolStripMenuItem.Click += new System.EventHandler(this.SCANToolStripMenuItem_Click);
			// 
			// diskToolStripMenuItem
			// 
			resources.ApplyResources(this.diskToolStripMenuItem, "diskToolStripMenuItem");
			this.diskToolStripMenuItem.BackgroundImage = null;
			this.diskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemUploadSelected,
			this.toolStripMenuItemDeleteSelected,
			this.toolStripMenuItemSendBackSelected,
			this.toolStripSeparatorDiscs1,
			this.toolStripMenuItemUploadAll,
			this.toolStripMenuItemDeleteAll,
			this.toolStripSeparator16,
			this.toolStripMenuItem14,
			this.toolStripMenuItem15,
			this.toolStripMenuItemLoadFromFile,
			this.toolStripSeparator9,
			this.toolStripMenuItemAutomaticFilling,
			this.toolStripMenuItemAutomaticFillingAll,
			this.toolStripSeparatorDiscs2,
			this.toolStripMenuItemDuplicateSelected,
			this.toolStripSeparator17,
			this.toolStripMenuItemStartProcessing,
			this.toolStripSeparatorDiscs3,
			this.toolStripMenuItemGetRawDiscs});
			this.diskToolStripMenuItem.Name = "diskToolStripMenuItem";
			this.diskToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStripMenuItemUploadSelected
			// 
			resources.ApplyResources(this.toolStripMenuItemUploadSelected, "toolStripMenuItemUploadSelected");
			this.toolStripMenuItemUploadSelected.BackgroundImage = null;
			this.toolStripMenuItemUploadSelected.Name = "toolStripMenuItemUploadSelected";
			this.toolStripMenuItemUploadSelected.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemUploadSelected.Click += new System.EventHandler(this.toolStripMenuItemUploadSelected_Click);
			// 
			// toolStripMenuItemDeleteSelected
			// 
			resources.ApplyResources(this.toolStripMenuItemDeleteSelected, "toolStripMenuItemDeleteSelected");
			this.toolStripMenuItemDeleteSelected.BackgroundImage = null;
			this.toolStripMenuItemDeleteSelected.Name = "toolStripMenuItemDeleteSelected";
			this.toolStripMenuItemDeleteSelected.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDeleteSelected.Click += new System.EventHandler(this.toolStripMenuItemDeleteSelected_Click);
			// 
			// toolStripMenuItemSendBackSelected
			// 
			resources.ApplyResources(this.toolStripMenuItemSendBackSelected, "toolStripMenuItemSendBackSelected");
			this.toolStripMenuItemSendBackSelected.BackgroundImage = null;
			this.toolStripMenuItemSendBackSelected.Name = "toolStripMenuItemSendBackSelected";
			this.toolStripMenuItemSendBackSelected.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemSendBackSelected.Click += new System.EventHandler(this.toolStripMenuItemSendBackSelected_Click);
			// 
			// toolStripSeparatorDiscs1
			// 
			resources.ApplyResources(this.toolStripSeparatorDiscs1, "toolStripSeparatorDiscs1");
			this.toolStripSeparatorDiscs1.Name = "toolStripSeparatorDiscs1";
			// 
			// toolStripMenuItemUploadAll
			// 
			resources.ApplyResources(this.toolStripMenuItemUploadAll, "toolStripMenuItemUploadAll");
			this.toolStripMenuItemUploadAll.BackgroundImage = null;
			this.toolStripMenuItemUploadAll.Name = "toolStripMenuItemUploadAll";
			this.toolStripMenuItemUploadAll.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemUploadAll.Click += new System.EventHandler(this.toolStripMenuItemUploadAll_Click);
			// 
			// toolStripMenuItemDeleteAll
			// 
			resources.ApplyResources(this.toolStripMenuItemDeleteAll, "toolStripMenuItemDeleteAll");
			this.toolStripMenuItemDeleteAll.BackgroundImage = null;
			this.toolStripMenuItemDeleteAll.Name = "toolStripMenuItemDeleteAll";
			this.toolStripMenuItemDeleteAll.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDeleteAll.Click += new System.EventHandler(this.toolStripMenuItemDeleteAll_Click);
			// 
			// toolStripSeparator16
			// 
			resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			// 
			// toolStripMenuItem14
			// 
			resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
			this.toolStripMenuItem14.BackgroundImage = null;
			this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.setPostponedToolStripMenuItem,
			this.unsetToolStripMenuItem,
			this.toolStripMenuItem16,
			this.showPosToolStripMenuItem});
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.ShortcutKeyDisplayString = null;
			// 
			// setPostponedToolStripMenuItem
			// 
			resources.ApplyResources(this.setPostponedToolStripMenuItem, "setPostponedToolStripMenuItem");
			this.setPostponedToolStripMenuItem.BackgroundImage = null;
			this.setPostponedToolStripMenuItem.Name = "setPostponedToolStripMenuItem";
			this.setPostponedToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.setPostponedToolStripMenuItem.Click += new System.EventHandler(this.setPostponedToolStripMenuItem_Click);
			// 
			// unsetToolStripMenuItem
			// 
			resources.ApplyResources(this.unsetToolStripMenuItem, "unsetToolStripMenuItem");
			this.unsetToolStripMenuItem.BackgroundImage = null;
			this.unsetToolStripMenuItem.Name = "unsetToolStripMenuItem";
			this.unsetToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.unsetToolStripMenuItem.Click += new System.EventHandler(this.unsetToolStripMenuItem_Click);
			// 
			// toolStripMenuItem16
			// 
			resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			// 
			// showPosToolStripMenuItem
			// 
			resources.ApplyResources(this.showPosToolStripMenuItem, "showPosToolStripMenuItem");
			this.showPosToolStripMenuItem.BackgroundImage = null;
			this.showPosToolStripMenuItem.Checked = true;
			this.showPosToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showPosToolStripMenuItem.Name = "showPosToolStripMenuItem";
			this.showPosToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.showPosToolStripMenuItem.Click += new System.EventHandler(this.showPosToolStripMenuItem_Click);
			// 
			// toolStripMenuItem15
			// 
			resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			// 
			// toolStripMenuItemLoadFromFile
			// 
			resources.ApplyResources(this.toolStripMenuItemLoadFromFile, "toolStripMenuItemLoadFromFile");
			this.toolStripMenuItemLoadFromFile.BackgroundImage = null;
			this.toolStripMenuItemLoadFromFile.Name = "toolStripMenuItemLoadFromFile";
			this.toolStripMenuItemLoadFromFile.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemLoadFromFile.Click += new System.EventHandler(this.toolStripMenuItemLoadFromFile_Click);
			// 
			// toolStripSeparator9
			// 
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// toolStripMenuItemAutomaticFilling
			// 
			resources.ApplyResources(this.toolStripMenuItemAutomaticFilling, "toolStripMenuItemAutomaticFilling");
			this.toolStripMenuItemAutomaticFilling.BackgroundImage = null;
			this.toolStripMenuItemAutomaticFilling.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.basisOfLastUploadedToolStripMenuItem,
			this.basisOfPreviousDiscToolStripMenuItem,
			this.toolStripSeparator11,
			this.basisOfMemorizedToolStripMenuItem,
			this.memorizeDiscToolStripMenuItem});
			this.toolStripMenuItemAutomaticFilling.Name = "toolStripMenuItemAutomaticFilling";
			this.toolStripMenuItemAutomaticFilling.ShortcutKeyDisplayString = null;
			// 
			// basisOfLastUploadedToolStripMenuItem
			// 
			resources.ApplyResources(this.basisOfLastUploadedToolStripMenuItem, "basisOfLastUploadedToolStripMenuItem");
			this.basisOfLastUploadedToolStripMenuItem.BackgroundImage = null;
			this.basisOfLastUploadedToolStripMenuItem.Name = "basisOfLastUploadedToolStripMenuItem";
			this.basisOfLastUploadedToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.basisOfLastUploadedToolStripMenuItem.Click += new System.EventHandler(this.basisOfLastUploadedToolStripMenuItem_Click);
			// 
			// basisOfPreviousDiscToolStripMenuItem
			// 
			resources.ApplyResources(this.basisOfPreviousDiscToolStripMenuItem, "basisOfPreviousDiscToolStripMenuItem");
			this.basisOfPreviousDiscToolStripMenuItem.BackgroundImage = null;
			this.basisOfPreviousDiscToolStripMenuItem.Name = "basisOfPreviousDiscToolStripMenuItem";
			this.basisOfPreviousDiscToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.basisOfPreviousDiscToolStripMenuItem.Click += new System.EventHandler(this.basisOfPreviousDiscToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			// 
			// basisOfMemorizedToolStripMenuItem
			// 
			resources.ApplyResources(this.basisOfMemorizedToolStripMenuItem, "basisOfMemorizedToolStripMenuItem");
			this.basisOfMemorizedToolStripMenuItem.BackgroundImage = null;
			this.basisOfMemorizedToolStripMenuItem.Name = "basisOfMemorizedToolStripMenuItem";
			this.basisOfMemorizedToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.basisOfMemorizedToolStripMenuItem.Click += new System.EventHandler(this.basisOfMemorizedToolStripMenuItem_Click);
			// 
			// memorizeDiscToolStripMenuItem
			// 
			resources.ApplyResources(this.memorizeDiscToolStripMenuItem, "memorizeDiscToolStripMenuItem");
			this.memorizeDiscToolStripMenuItem.BackgroundImage = null;
			this.memorizeDiscToolStripMenuItem.Name = "memorizeDiscToolStripMenuItem";
			this.memorizeDiscToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.memorizeDiscToolStripMenuItem.Click += new System.EventHandler(this.memorizeDiscToolStripMenuItem_Click);
			// 
			// toolStripMenuItemAutomaticFillingAll
			// 
			resources.ApplyResources(this.toolStripMenuItemAutomaticFillingAll, "toolStripMenuItemAutomaticFillingAll");
			this.toolStripMenuItemAutomaticFillingAll.BackColor = System.Drawing.Color.LightSalmon;
			this.toolStripMenuItemAutomaticFillingAll.BackgroundImage = null;
			this.toolStripMenuItemAutomaticFillingAll.Name = "toolStripMenuItemAutomaticFillingAll";
			this.toolStripMenuItemAutomaticFillingAll.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemAutomaticFillingAll.Click += new System.EventHandler(this.toolStripMenuItemAutomaticFillingAll_Click);
			// 
			// toolStripSeparatorDiscs2
			// 
			resources.ApplyResources(this.toolStripSeparatorDiscs2, "toolStripSeparatorDiscs2");
			this.toolStripSeparatorDiscs2.Name = "toolStripSeparatorDiscs2";
			// 
			// toolStripMenuItemDuplicateSelected
			// 
			resources.ApplyResources(this.toolStripMenuItemDuplicateSelected, "toolStripMenuItemDuplicateSelected");
			this.toolStripMenuItemDuplicateSelected.BackgroundImage = null;
			this.toolStripMenuItemDuplicateSelected.Name = "toolStripMenuItemDuplicateSelected";
			this.toolStripMenuItemDuplicateSelected.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDuplicateSelected.Click += new System.EventHandler(this.toolStripMenuItemDuplicateSelected_Click);
			// 
			// toolStripSeparator17
			// 
			resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			// 
			// toolStripMenuItemStartProcessing
			// 
			resources.ApplyResources(this.toolStripMenuItemStartProcessing, "toolStripMenuItemStartProcessing");
			this.toolStripMenuItemStartProcessing.BackgroundImage = null;
			this.toolStripMenuItemStartProcessing.Name = "toolStripMenuItemStartProcessing";
			this.toolStripMenuItemStartProcessing.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemStartProcessing.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
			// 
			// toolStripSeparatorDiscs3
			// 
			resources.ApplyResources(this.toolStripSeparatorDiscs3, "toolStripSeparatorDiscs3");
			this.toolStripSeparatorDiscs3.Name = "toolStripSeparatorDiscs3";
			// 
			// toolStripMenuItemGetRawDiscs
			// 
			resources.ApplyResources(this.toolStripMenuItemGetRawDiscs, "toolStripMenuItemGetRawDiscs");
			this.toolStripMenuItemGetRawDiscs.BackgroundImage = null;
			this.toolStripMenuItemGetRawDiscs.Name = "toolStripMenuItemGetRawDiscs";
			this.toolStripMenuItemGetRawDiscs.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemGetRawDiscs.Click += new System.EventHandler(this.toolStripMenuItemGetRawDiscs_Click);
			// 
			// dataToolStripMenuItem
			// 
			resources.ApplyResources(this.dataToolStripMenuItem, "dataToolStripMenuItem");
			this.dataToolStripMenuItem.BackgroundImage = null;
			this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemDataDrivers,
			this.toolStripMenuItemDataLocations,
			this.toolStripMenuItemDataVehicles,
			this.toolStripMenuItemDataTrailers});
			this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
			this.dataToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStripMenuItemDataDrivers
			// 
			resources.ApplyResources(this.toolStripMenuItemDataDrivers, "toolStripMenuItemDataDrivers");
			this.toolStripMenuItemDataDrivers.BackgroundImage = null;
			this.toolStripMenuItemDataDrivers.Name = "toolStripMenuItemDataDrivers";
			this.toolStripMenuItemDataDrivers.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDataDrivers.Click += new System.EventHandler(this.toolStripMenuItemDataDrivers_Click);
			// 
			// toolStripMenuItemDataLocations
			// 
			resources.ApplyResources(this.toolStripMenuItemDataLocations, "toolStripMenuItemDataLocations");
			this.toolStripMenuItemDataLocations.BackgroundImage = null;
			this.toolStripMenuItemDataLocations.Name = "toolStripMenuItemDataLocations";
			this.toolStripMenuItemDataLocations.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDataLocations.Click += new System.EventHandler(this.toolStripMenuItemDataLocations_Click);
			// 
			// toolStripMenuItemDataVehicles
			// 
			resources.ApplyResources(this.toolStripMenuItemDataVehicles, "toolStripMenuItemDataVehicles");
			this.toolStripMenuItemDataVehicles.BackgroundImage = null;
			this.toolStripMenuItemDataVehicles.Name = "toolStripMenuItemDataVehicles";
			this.toolStripMenuItemDataVehicles.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDataVehicles.Click += new System.EventHandler(this.toolStripMenuItemDataVehicles_Click);
			// 
			// toolStripMenuItemDataTrailers
			// 
			resources.ApplyResources(this.toolStripMenuItemDataTrailers, "toolStripMenuItemDataTrailers");
			this.toolStripMenuItemDataTrailers.BackgroundImage = null;
			this.toolStripMenuItemDataTrailers.Name = "toolStripMenuItemDataTrailers";
			this.toolStripMenuItemDataTrailers.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDataTrailers.Click += new System.EventHandler(this.toolStripMenuItemDataTrailers_Click);
			// 
			// settingsToolStripMenuItem
			// 
			resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
			this.settingsToolStripMenuItem.BackgroundImage = null;
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.terminalIDToolStripMenuItem,
			this.toolStripSeparator12,
			this.toolStripMenuItem4,
			this.toolStripMenuItemLanguage,
			this.toolStripSeparator5,
			this.selectScannerToolStripMenuItem1,
			this.calibrateScannerToolStripMenuItem,
			this.scanningOptionsToolStripMenuItem,
			this.toolStripSeparator15,
			this.toolStripMenuItem1});
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// terminalIDToolStripMenuItem
			// 
			resources.ApplyResources(this.terminalIDToolStripMenuItem, "terminalIDToolStripMenuItem");
			this.terminalIDToolStripMenuItem.BackgroundImage = null;
			this.terminalIDToolStripMenuItem.Name = "terminalIDToolStripMenuItem";
			this.terminalIDToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.terminalIDToolStripMenuItem.Click += new System.EventHandler(this.terminalIDToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			// 
			// toolStripMenuItem4
			// 
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.BackgroundImage = null;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// toolStripMenuItemLanguage
			// 
			resources.ApplyResources(this.toolStripMenuItemLanguage, "toolStripMenuItemLanguage");
			this.toolStripMenuItemLanguage.BackgroundImage = null;
			this.toolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemLanguageEnglish,
			this.toolStripMenuItemLanguageMagyar,
			this.toolStripMenuItemRoman,
			this.сербианToolStripMenuItem});
			this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
			this.toolStripMenuItemLanguage.ShortcutKeyDisplayString = null;
			// 
			// toolStripMenuItemLanguageEnglish
			// 
			resources.ApplyResources(this.toolStripMenuItemLanguageEnglish, "toolStripMenuItemLanguageEnglish");
			this.toolStripMenuItemLanguageEnglish.BackgroundImage = null;
			this.toolStripMenuItemLanguageEnglish.Name = "toolStripMenuItemLanguageEnglish";
			this.toolStripMenuItemLanguageEnglish.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemLanguageEnglish.Click += new System.EventHandler(this.toolStripMenuItemLanguageEnglish_Click);
			// 
			// toolStripMenuItemLanguageMagyar
			// 
			resources.ApplyResources(this.toolStripMenuItemLanguageMagyar, "toolStripMenuItemLanguageMagyar");
			this.toolStripMenuItemLanguageMagyar.BackgroundImage = null;
			this.toolStripMenuItemLanguageMagyar.Name = "toolStripMenuItemLanguageMagyar";
			this.toolStripMenuItemLanguageMagyar.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemLanguageMagyar.Click += new System.EventHandler(this.toolStripMenuItemLanguageMagyar_Click);
			// 
			// toolStripMenuItemRoman
			// 
			resources.ApplyResources(this.toolStripMenuItemRoman, "toolStripMenuItemRoman");
			this.toolStripMenuItemRoman.BackgroundImage = null;
			this.toolStripMenuItemRoman.Name = "toolStripMenuItemRoman";
			this.toolStripMenuItemRoman.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemRoman.Click += new System.EventHandler(this.toolStripMenuItemRoman_Click);
			// 
			// сербианToolStripMenuItem
			// 
			resources.ApplyResources(this.сербианToolStripMenuItem, "сербианToolStripMenuItem");
			this.сербианToolStripMenuItem.BackgroundImage = null;
			this.сербианToolStripMenuItem.Image = global::DiscScanner.Properties.Resources.SRP;
			this.сербианToolStripMenuItem.Name = "сербианToolStripMenuItem";
			this.сербианToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.сербианToolStripMenuItem.Click += new System.EventHandler(this.сербианToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// selectScannerToolStripMenuItem1
			// 
			resources.ApplyResources(this.selectScannerToolStripMenuItem1, "selectScannerToolStripMenuItem1");
			this.selectScannerToolStripMenuItem1.BackgroundImage = null;
			this.selectScannerToolStripMenuItem1.Name = "selectScannerToolStripMenuItem1";
			this.selectScannerToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.selectScannerToolStripMenuItem1.Click += new System.EventHandler(this.selectScannerToolStripMenuItem1_Click);
			// 
			// calibrateScannerToolStripMenuItem
			// 
			resources.ApplyResources(this.calibrateScannerToolStripMenuItem, "calibrateScannerToolStripMenuItem");
			this.calibrateScannerToolStripMenuItem.BackgroundImage = null;
			this.calibrateScannerToolStripMenuItem.Name = "calibrateScannerToolStripMenuItem";
			this.calibrateScannerToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.calibrateScannerToolStripMenuItem.Click += new System.EventHandler(this.calibrateScannerToolStripMenuItem_Click);
			// 
			// scanningOptionsToolStripMenuItem
			// 
			resources.ApplyResources(this.scanningOptionsToolStripMenuItem, "scanningOptionsToolStripMenuItem");
			this.scanningOptionsToolStripMenuItem.BackgroundImage = null;
			this.scanningOptionsToolStripMenuItem.Name = "scanningOptionsToolStripMenuItem";
			this.scanningOptionsToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.scanningOptionsToolStripMenuItem.Click += new System.EventHandler(this.scanningOptionsToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			// 
			// toolStripMenuItem1
			// 
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.BackgroundImage = null;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// helpToolStripMenuItem
			// 
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.BackgroundImage = null;
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.howDoIToolStripMenuItem,
			this.toolStripSeparator6,
			this.toolStripMenuItemFastKeys,
			this.toolStripSeparatorFastKey,
			this.toolStripMenuItem2,
			this.toolStripMenuItem9,
			this.toolStripSeparator14,
			this.aboutMScanToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// howDoIToolStripMenuItem
			// 
			resources.ApplyResources(this.howDoIToolStripMenuItem, "howDoIToolStripMenuItem");
			this.howDoIToolStripMenuItem.BackgroundImage = null;
			this.howDoIToolStripMenuItem.Name = "howDoIToolStripMenuItem";
			this.howDoIToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.howDoIToolStripMenuItem.Click += new System.EventHandler(this.howDoIToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// toolStripMenuItemFastKeys
			// 
			resources.ApplyResources(this.toolStripMenuItemFastKeys, "toolStripMenuItemFastKeys");
			this.toolStripMenuItemFastKeys.BackgroundImage = null;
			this.toolStripMenuItemFastKeys.CheckOnClick = true;
			this.toolStripMenuItemFastKeys.Name = "toolStripMenuItemFastKeys";
			this.toolStripMenuItemFastKeys.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemFastKeys.CheckStateChanged += new System.EventHandler(this.toolStripMenuItemFastKeys_CheckStateChanged);
			// 
			// toolStripSeparatorFastKey
			// 
			resources.ApplyResources(this.toolStripSeparatorFastKey, "toolStripSeparatorFastKey");
			this.toolStripSeparatorFastKey.Name = "toolStripSeparatorFastKey";
			// 
			// toolStripMenuItem2
			// 
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.BackgroundImage = null;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripMenuItem9
			// 
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			this.toolStripMenuItem9.BackgroundImage = null;
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click_1);
			// 
			// toolStripSeparator14
			// 
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			// 
			// aboutMScanToolStripMenuItem
			// 
			resources.ApplyResources(this.aboutMScanToolStripMenuItem, "aboutMScanToolStripMenuItem");
			this.aboutMScanToolStripMenuItem.BackgroundImage = null;
			this.aboutMScanToolStripMenuItem.Name = "aboutMScanToolStripMenuItem";
			this.aboutMScanToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.aboutMScanToolStripMenuItem.Click += new System.EventHandler(this.aboutMScanToolStripMenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.BackgroundImage = null;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
			// 
			// testToolStripMenuItem
			// 
			resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
			this.testToolStripMenuItem.BackgroundImage = null;
			this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadTesztPictureToolStripMenuItem,
			this.toolStripMenuItem8,
			this.toolStripMenuItem6,
			this.loadDuplexTestPageimageFromServerToolStripMenuItem,
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem,
			this.toolStripMenuItem5,
			this.toolStripMenuItem10,
			this.toolStripMenuItem13,
			this.toolStripSeparator2,
			this.createInfoImagesToolStripMenuItem});
			this.testToolStripMenuItem.ForeColor = System.Drawing.Color.Gray;
			this.testToolStripMenuItem.Name = "testToolStripMenuItem";
			this.testToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// loadTesztPictureToolStripMenuItem
			// 
			resources.ApplyResources(this.loadTesztPictureToolStripMenuItem, "loadTesztPictureToolStripMenuItem");
			this.loadTesztPictureToolStripMenuItem.BackgroundImage = null;
			this.loadTesztPictureToolStripMenuItem.Name = "loadTesztPictureToolStripMenuItem";
			this.loadTesztPictureToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.loadTesztPictureToolStripMenuItem.Click += new System.EventHandler(this.loadTesztPictureToolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.BackgroundImage = null;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
			// 
			// toolStripMenuItem6
			// 
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			this.toolStripMenuItem6.BackgroundImage = null;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
			// 
			// loadDuplexTestPageimageFromServerToolStripMenuItem
			// 
			resources.ApplyResources(this.loadDuplexTestPageimageFromServerToolStripMenuItem, "loadDuplexTestPageimageFromServerToolStripMenuItem");
			this.loadDuplexTestPageimageFromServerToolStripMenuItem.BackgroundImage = null;
			this.loadDuplexTestPageimageFromServerToolStripMenuItem.Name = "loadDuplexTestPageimageFromServerToolStripMenuItem";
			this.loadDuplexTestPageimageFromServerToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.loadDuplexTestPageimageFromServerToolStripMenuItem.Click += new System.EventHandler(this.loadDuplexTestPageimageFromServerToolStripMenuItem_Click);
			// 
			// loadDuplexTestPageimageFromUsersToolStripMenuItem
			// 
			resources.ApplyResources(this.loadDuplexTestPageimageFromUsersToolStripMenuItem, "loadDuplexTestPageimageFromUsersToolStripMenuItem");
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem.BackgroundImage = null;
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem.Name = "loadDuplexTestPageimageFromUsersToolStripMenuItem";
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.loadDuplexTestPageimageFromUsersToolStripMenuItem.Click += new System.EventHandler(this.loadDuplexTestPageimageFromUsersToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			// 
			// toolStripMenuItem10
			// 
			resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
			this.toolStripMenuItem10.BackgroundImage = null;
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
			// 
			// toolStripMenuItem13
			// 
			resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
			this.toolStripMenuItem13.BackgroundImage = null;
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
			// 
			// toolStripSeparator2
			// 
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// createInfoImagesToolStripMenuItem
			// 
			resources.ApplyResources(this.createInfoImagesToolStripMenuItem, "createInfoImagesToolStripMenuItem");
			this.createInfoImagesToolStripMenuItem.BackgroundImage = null;
			this.createInfoImagesToolStripMenuItem.CheckOnClick = true;
			this.createInfoImagesToolStripMenuItem.Name = "createInfoImagesToolStripMenuItem";
			this.createInfoImagesToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.createInfoImagesToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.createInfoImagesToolStripMenuItem_CheckStateChanged);
			// 
			// SRToolStripMenuItem
			// 
			resources.ApplyResources(this.SRToolStripMenuItem, "SRToolStripMenuItem");
			this.SRToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.SRToolStripMenuItem.BackgroundImage = null;
			this.SRToolStripMenuItem.Image = global::DiscScanner.Properties.Resources.SRP;
			this.SRToolStripMenuItem.Name = "SRToolStripMenuItem";
			this.SRToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.SRToolStripMenuItem.Click += new System.EventHandler(this.сербианToolStripMenuItem_Click);
			// 
			// ROToolStripMenuItem
			// 
			resources.ApplyResources(this.ROToolStripMenuItem, "ROToolStripMenuItem");
			this.ROToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ROToolStripMenuItem.BackgroundImage = null;
			this.ROToolStripMenuItem.Image = global::DiscScanner.Properties.Resources.ROM;
			this.ROToolStripMenuItem.Name = "ROToolStripMenuItem";
			this.ROToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.ROToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemRoman_Click);
			// 
			// HUToolStripMenuItem
			// 
			resources.ApplyResources(this.HUToolStripMenuItem, "HUToolStripMenuItem");
			this.HUToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.HUToolStripMenuItem.BackgroundImage = null;
			this.HUToolStripMenuItem.Image = global::DiscScanner.Properties.Resources.HUN;
			this.HUToolStripMenuItem.Name = "HUToolStripMenuItem";
			this.HUToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.HUToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageMagyar_Click);
			// 
			// ENToolStripMenuItem
			// 
			resources.ApplyResources(this.ENToolStripMenuItem, "ENToolStripMenuItem");
			this.ENToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ENToolStripMenuItem.BackgroundImage = null;
			this.ENToolStripMenuItem.Image = global::DiscScanner.Properties.Resources.ENG;
			this.ENToolStripMenuItem.Name = "ENToolStripMenuItem";
			this.ENToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.ENToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageEnglish_Click);
			// 
			// statusStripMain
			// 
			resources.ApplyResources(this.statusStripMain, "statusStripMain");
			this.statusStripMain.BackColor = System.Drawing.SystemColors.ControlDark;
			this.statusStripMain.BackgroundImage = null;
			this.statusStripMain.Font = null;
			this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel});
			this.statusStripMain.Name = "statusStripMain";
			this.statusStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
			this.toolTipMain.SetToolTip(this.statusStripMain, resources.GetString("statusStripMain.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.statusStripMain, resources.GetString("statusStripMain.ToolTip1"));
			// 
			// toolStripStatusLabel
			// 
			resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
			this.toolStripStatusLabel.BackgroundImage = null;
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			// 
			// panelCharts
			// 
			resources.ApplyResources(this.panelCharts, "panelCharts");
			this.panelCharts.BackgroundImage = null;
			this.panelCharts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCharts.Font = null;
			this.panelCharts.Name = "panelCharts";
			this.toolTipMain.SetToolTip(this.panelCharts, resources.GetString("panelCharts.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelCharts, resources.GetString("panelCharts.ToolTip1"));
			this.panelCharts.SizeChanged += new System.EventHandler(this.panelCharts_SizeChanged);
			// 
			// contextMenuStripDisk
			// 
			resources.ApplyResources(this.contextMenuStripDisk, "contextMenuStripDisk");
			this.contextMenuStripDisk.BackgroundImage = null;
			this.contextMenuStripDisk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemUploadChart1,
			this.toolStripMenuItemDeleteChart1,
			this.toolStripMenuItemSendBackChart1,
			this.toolStripMenuItem17,
			this.toolStripMenuItem18,
			this.toolStripMenuItem19,
			this.toolStripMenuItem11,
			this.toolStripMenuItemAutomaticFilling1,
			this.duplicateDiscToolStripMenuItem,
			this.toolStripMenuItem12,
			this.backSideHandlingToolStripMenuItem,
			this.deleteBackSideToolStripMenuItem,
			this.toolStripSeparator1,
			this.showDiskToolStripMenuItem});
			this.contextMenuStripDisk.Name = "contextMenuStripDiskUploadChart1";
			this.toolTipCampFire.SetToolTip(this.contextMenuStripDisk, resources.GetString("contextMenuStripDisk.ToolTip"));
			this.toolTipMain.SetToolTip(this.contextMenuStripDisk, resources.GetString("contextMenuStripDisk.ToolTip1"));
			this.contextMenuStripDisk.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDisk_Opening);
			// 
			// toolStripMenuItemUploadChart1
			// 
			resources.ApplyResources(this.toolStripMenuItemUploadChart1, "toolStripMenuItemUploadChart1");
			this.toolStripMenuItemUploadChart1.BackgroundImage = null;
			this.toolStripMenuItemUploadChart1.Name = "toolStripMenuItemUploadChart1";
			this.toolStripMenuItemUploadChart1.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemUploadChart1.Click += new System.EventHandler(this.toolStripMenuItemUploadChart1_Click);
			// 
			// toolStripMenuItemDeleteChart1
			// 
			resources.ApplyResources(this.toolStripMenuItemDeleteChart1, "toolStripMenuItemDeleteChart1");
			this.toolStripMenuItemDeleteChart1.BackgroundImage = null;
			this.toolStripMenuItemDeleteChart1.Name = "toolStripMenuItemDeleteChart1";
			this.toolStripMenuItemDeleteChart1.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDeleteChart1.Click += new System.EventHandler(this.toolStripMenuItemDeleteChart1_Click);
			// 
			// toolStripMenuItemSendBackChart1
			// 
			resources.ApplyResources(this.toolStripMenuItemSendBackChart1, "toolStripMenuItemSendBackChart1");
			this.toolStripMenuItemSendBackChart1.BackgroundImage = null;
			this.toolStripMenuItemSendBackChart1.Name = "toolStripMenuItemSendBackChart1";
			this.toolStripMenuItemSendBackChart1.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemSendBackChart1.Click += new System.EventHandler(this.toolStripMenuItemSendBackChart1_Click);
			// 
			// toolStripMenuItem17
			// 
			resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			// 
			// toolStripMenuItem18
			// 
			resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
			this.toolStripMenuItem18.BackgroundImage = null;
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click_1);
			// 
			// toolStripMenuItem19
			// 
			resources.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");
			this.toolStripMenuItem19.BackgroundImage = null;
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click_1);
			// 
			// toolStripMenuItem11
			// 
			resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			// 
			// toolStripMenuItemAutomaticFilling1
			// 
			resources.ApplyResources(this.toolStripMenuItemAutomaticFilling1, "toolStripMenuItemAutomaticFilling1");
			this.toolStripMenuItemAutomaticFilling1.BackgroundImage = null;
			this.toolStripMenuItemAutomaticFilling1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.basisOfLastUploadedDiscToolStripMenuItem1,
			this.basisOfPreviousDiscToolStripMenuItem1,
			this.toolStripSeparator13,
			this.basisOfMemorizedDiscToolStripMenuItem1,
			this.memDiscToolStripMenuItem1});
			this.toolStripMenuItemAutomaticFilling1.Name = "toolStripMenuItemAutomaticFilling1";
			this.toolStripMenuItemAutomaticFilling1.ShortcutKeyDisplayString = null;
			// 
			// basisOfLastUploadedDiscToolStripMenuItem1
			// 
			resources.ApplyResources(this.basisOfLastUploadedDiscToolStripMenuItem1, "basisOfLastUploadedDiscToolStripMenuItem1");
			this.basisOfLastUploadedDiscToolStripMenuItem1.BackgroundImage = null;
			this.basisOfLastUploadedDiscToolStripMenuItem1.Name = "basisOfLastUploadedDiscToolStripMenuItem1";
			this.basisOfLastUploadedDiscToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.basisOfLastUploadedDiscToolStripMenuItem1.Click += new System.EventHandler(this.basisOfLastUploadedDiscToolStripMenuItem1_Click);
			// 
			// basisOfPreviousDiscToolStripMenuItem1
			// 
			resources.ApplyResources(this.basisOfPreviousDiscToolStripMenuItem1, "basisOfPreviousDiscToolStripMenuItem1");
			this.basisOfPreviousDiscToolStripMenuItem1.BackgroundImage = null;
			this.basisOfPreviousDiscToolStripMenuItem1.Name = "basisOfPreviousDiscToolStripMenuItem1";
			this.basisOfPreviousDiscToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.basisOfPreviousDiscToolStripMenuItem1.Click += new System.EventHandler(this.basisOfPreviousDiscToolStripMenuItem1_Click);
			// 
			// toolStripSeparator13
			// 
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			// 
			// basisOfMemorizedDiscToolStripMenuItem1
			// 
			resources.ApplyResources(this.basisOfMemorizedDiscToolStripMenuItem1, "basisOfMemorizedDiscToolStripMenuItem1");
			this.basisOfMemorizedDiscToolStripMenuItem1.BackgroundImage = null;
			this.basisOfMemorizedDiscToolStripMenuItem1.Name = "basisOfMemorizedDiscToolStripMenuItem1";
			this.basisOfMemorizedDiscToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.basisOfMemorizedDiscToolStripMenuItem1.Click += new System.EventHandler(this.basisOfMemorizedDiscToolStripMenuItem1_Click);
			// 
			// memDiscToolStripMenuItem1
			// 
			resources.ApplyResources(this.memDiscToolStripMenuItem1, "memDiscToolStripMenuItem1");
			this.memDiscToolStripMenuItem1.BackgroundImage = null;
			this.memDiscToolStripMenuItem1.Name = "memDiscToolStripMenuItem1";
			this.memDiscToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.memDiscToolStripMenuItem1.Click += new System.EventHandler(this.memDiscToolStripMenuItem1_Click);
			// 
			// duplicateDiscToolStripMenuItem
			// 
			resources.ApplyResources(this.duplicateDiscToolStripMenuItem, "duplicateDiscToolStripMenuItem");
			this.duplicateDiscToolStripMenuItem.BackgroundImage = null;
			this.duplicateDiscToolStripMenuItem.Name = "duplicateDiscToolStripMenuItem";
			this.duplicateDiscToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.duplicateDiscToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemDuplicateChart1_Click);
			// 
			// toolStripMenuItem12
			// 
			resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			// 
			// backSideHandlingToolStripMenuItem
			// 
			resources.ApplyResources(this.backSideHandlingToolStripMenuItem, "backSideHandlingToolStripMenuItem");
			this.backSideHandlingToolStripMenuItem.BackgroundImage = null;
			this.backSideHandlingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.setOfMemorizedDiscToolStripMenuItem,
			this.memorizeDiscToolStripMenuItem1});
			this.backSideHandlingToolStripMenuItem.Name = "backSideHandlingToolStripMenuItem";
			this.backSideHandlingToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// setOfMemorizedDiscToolStripMenuItem
			// 
			resources.ApplyResources(this.setOfMemorizedDiscToolStripMenuItem, "setOfMemorizedDiscToolStripMenuItem");
			this.setOfMemorizedDiscToolStripMenuItem.BackgroundImage = null;
			this.setOfMemorizedDiscToolStripMenuItem.Name = "setOfMemorizedDiscToolStripMenuItem";
			this.setOfMemorizedDiscToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.setOfMemorizedDiscToolStripMenuItem.Click += new System.EventHandler(this.setOfMemorizedDiscToolStripMenuItem_Click);
			// 
			// memorizeDiscToolStripMenuItem1
			// 
			resources.ApplyResources(this.memorizeDiscToolStripMenuItem1, "memorizeDiscToolStripMenuItem1");
			this.memorizeDiscToolStripMenuItem1.BackgroundImage = null;
			this.memorizeDiscToolStripMenuItem1.Name = "memorizeDiscToolStripMenuItem1";
			this.memorizeDiscToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.memorizeDiscToolStripMenuItem1.Click += new System.EventHandler(this.memorizeDiscToolStripMenuItem1_Click);
			// 
			// deleteBackSideToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteBackSideToolStripMenuItem, "deleteBackSideToolStripMenuItem");
			this.deleteBackSideToolStripMenuItem.BackgroundImage = null;
			this.deleteBackSideToolStripMenuItem.Name = "deleteBackSideToolStripMenuItem";
			this.deleteBackSideToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteBackSideToolStripMenuItem.Click += new System.EventHandler(this.deleteBackSideToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// showDiskToolStripMenuItem
			// 
			resources.ApplyResources(this.showDiskToolStripMenuItem, "showDiskToolStripMenuItem");
			this.showDiskToolStripMenuItem.BackgroundImage = null;
			this.showDiskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.frontSideToolStripMenuItem,
			this.backSideToolStripMenuItem,
			this.bothSideToolStripMenuItem});
			this.showDiskToolStripMenuItem.Name = "showDiskToolStripMenuItem";
			this.showDiskToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// frontSideToolStripMenuItem
			// 
			resources.ApplyResources(this.frontSideToolStripMenuItem, "frontSideToolStripMenuItem");
			this.frontSideToolStripMenuItem.BackgroundImage = null;
			this.frontSideToolStripMenuItem.Name = "frontSideToolStripMenuItem";
			this.frontSideToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.frontSideToolStripMenuItem.Click += new System.EventHandler(this.frontSideToolStripMenuItem_Click);
			// 
			// backSideToolStripMenuItem
			// 
			resources.ApplyResources(this.backSideToolStripMenuItem, "backSideToolStripMenuItem");
			this.backSideToolStripMenuItem.BackgroundImage = null;
			this.backSideToolStripMenuItem.Name = "backSideToolStripMenuItem";
			this.backSideToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.backSideToolStripMenuItem.Click += new System.EventHandler(this.rearSideToolStripMenuItem_Click);
			// 
			// bothSideToolStripMenuItem
			// 
			resources.ApplyResources(this.bothSideToolStripMenuItem, "bothSideToolStripMenuItem");
			this.bothSideToolStripMenuItem.BackgroundImage = null;
			this.bothSideToolStripMenuItem.Name = "bothSideToolStripMenuItem";
			this.bothSideToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.bothSideToolStripMenuItem.Click += new System.EventHandler(this.bothSideToolStripMenuItem_Click);
			// 
			// panelData
			// 
			resources.ApplyResources(this.panelData, "panelData");
			this.panelData.BackgroundImage = null;
			this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelData.Controls.Add(this.checkBoxEmptyDisc);
			this.panelData.Controls.Add(this.pictureBoxFine1);
			this.panelData.Controls.Add(this.pictureBoxFine0);
			this.panelData.Controls.Add(this.panelFinishDate);
			this.panelData.Controls.Add(this.panelStartDate);
			this.panelData.Controls.Add(this.buttonUpload);
			this.panelData.Controls.Add(this.panelDataDriving);
			this.panelData.Controls.Add(this.pictureBoxComment);
			this.panelData.Controls.Add(this.textBoxRemarks);
			this.panelData.Controls.Add(this.labelRemarks);
			this.panelData.Controls.Add(this.tabControlVehicle);

			this.panelData.Controls.Add(this.listBoxDropDown);

			this.panelData.Controls.Add(this.textBoxDriverName);
			this.panelData.Controls.Add(this.labelCrewMode);
			this.panelData.Controls.Add(this.dateTimePickerStartTime);
			this.panelData.Controls.Add(this.labelStartTime);
			this.panelData.Controls.Add(this.listViewRecords);
			this.panelData.Controls.Add(this.buttonAddDriver);
			this.panelData.Controls.Add(this.labelFinishDate);
			this.panelData.Controls.Add(this.dateTimePickerFinishDate);
			this.panelData.Controls.Add(this.labelStartDate);
			this.panelData.Controls.Add(this.dateTimePickerStartDate);
			this.panelData.Controls.Add(this.labelDriverName);
			this.panelData.Font = null;
			this.panelData.Name = "panelData";
			this.toolTipMain.SetToolTip(this.panelData, resources.GetString("panelData.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelData, resources.GetString("panelData.ToolTip1"));
			this.panelData.EnabledChanged += new System.EventHandler(this.panelData_EnabledChanged);
			// 
			// checkBoxEmptyDisc
			// 
			resources.ApplyResources(this.checkBoxEmptyDisc, "checkBoxEmptyDisc");
			this.checkBoxEmptyDisc.BackColor = System.Drawing.SystemColors.ControlDark;
			this.checkBoxEmptyDisc.BackgroundImage = null;
			this.checkBoxEmptyDisc.Font = null;
			this.checkBoxEmptyDisc.Name = "checkBoxEmptyDisc";
			this.toolTipCampFire.SetToolTip(this.checkBoxEmptyDisc, resources.GetString("checkBoxEmptyDisc.ToolTip"));
			this.toolTipMain.SetToolTip(this.checkBoxEmptyDisc, resources.GetString("checkBoxEmptyDisc.ToolTip1"));
			this.checkBoxEmptyDisc.UseVisualStyleBackColor = false;
			this.checkBoxEmptyDisc.CheckedChanged += new System.EventHandler(this.checkBoxEmptyDisc_CheckedChanged);
			// 
			// pictureBoxFine1
			// 
			resources.ApplyResources(this.pictureBoxFine1, "pictureBoxFine1");
			this.pictureBoxFine1.BackgroundImage = null;
			this.pictureBoxFine1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxFine1.Font = null;
			this.pictureBoxFine1.ImageLocation = null;
			this.pictureBoxFine1.Name = "pictureBoxFine1";
			this.pictureBoxFine1.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxFine1, resources.GetString("pictureBoxFine1.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxFine1, resources.GetString("pictureBoxFine1.ToolTip1"));
			this.pictureBoxFine1.Click += new System.EventHandler(this.pictureBoxFine_Click);
			// 
			// pictureBoxFine0
			// 
			resources.ApplyResources(this.pictureBoxFine0, "pictureBoxFine0");
			this.pictureBoxFine0.BackgroundImage = null;
			this.pictureBoxFine0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxFine0.Font = null;
			this.pictureBoxFine0.ImageLocation = null;
			this.pictureBoxFine0.Name = "pictureBoxFine0";
			this.pictureBoxFine0.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxFine0, resources.GetString("pictureBoxFine0.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxFine0, resources.GetString("pictureBoxFine0.ToolTip1"));
			this.pictureBoxFine0.Click += new System.EventHandler(this.pictureBoxFine_Click);
			// 
			// panelFinishDate
			// 
			resources.ApplyResources(this.panelFinishDate, "panelFinishDate");
			this.panelFinishDate.BackColor = System.Drawing.SystemColors.Window;
			this.panelFinishDate.BackgroundImage = null;
			this.panelFinishDate.Font = null;
			this.panelFinishDate.Name = "panelFinishDate";
			this.toolTipMain.SetToolTip(this.panelFinishDate, resources.GetString("panelFinishDate.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelFinishDate, resources.GetString("panelFinishDate.ToolTip1"));
			this.panelFinishDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelFinishDate_MouseDown);
			// 
			// panelStartDate
			// 
			resources.ApplyResources(this.panelStartDate, "panelStartDate");
			this.panelStartDate.BackColor = System.Drawing.SystemColors.Window;
			this.panelStartDate.BackgroundImage = null;
			this.panelStartDate.Font = null;
			this.panelStartDate.Name = "panelStartDate";
			this.toolTipMain.SetToolTip(this.panelStartDate, resources.GetString("panelStartDate.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelStartDate, resources.GetString("panelStartDate.ToolTip1"));
			this.panelStartDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			// 
			// buttonUpload
			// 
			resources.ApplyResources(this.buttonUpload, "buttonUpload");
			this.buttonUpload.BackgroundImage = null;
			this.buttonUpload.Font = null;
			this.buttonUpload.Name = "buttonUpload";
			this.toolTipMain.SetToolTip(this.buttonUpload, resources.GetString("buttonUpload.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.buttonUpload, resources.GetString("buttonUpload.ToolTip1"));
			this.buttonUpload.UseVisualStyleBackColor = true;
			this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
			// 
			// panelDataDriving
			// 
			resources.ApplyResources(this.panelDataDriving, "panelDataDriving");
			this.panelDataDriving.BackgroundImage = null;
			this.panelDataDriving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDataDriving.Controls.Add(this.label20);
			this.panelDataDriving.Controls.Add(this.label17);
			this.panelDataDriving.Controls.Add(this.labelMaxContinuouslyDriving);
			this.panelDataDriving.Controls.Add(this.labelDailyDrivingTime);
			this.panelDataDriving.Font = null;
			this.panelDataDriving.Name = "panelDataDriving";
			this.toolTipMain.SetToolTip(this.panelDataDriving, resources.GetString("panelDataDriving.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelDataDriving, resources.GetString("panelDataDriving.ToolTip1"));
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			this.toolTipCampFire.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
			this.toolTipMain.SetToolTip(this.label20, resources.GetString("label20.ToolTip1"));
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			this.toolTipCampFire.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
			this.toolTipMain.SetToolTip(this.label17, resources.GetString("label17.ToolTip1"));
			// 
			// labelMaxContinuouslyDriving
			// 
			resources.ApplyResources(this.labelMaxContinuouslyDriving, "labelMaxContinuouslyDriving");
			this.labelMaxContinuouslyDriving.Font = null;
			this.labelMaxContinuouslyDriving.Name = "labelMaxContinuouslyDriving";
			this.toolTipCampFire.SetToolTip(this.labelMaxContinuouslyDriving, resources.GetString("labelMaxContinuouslyDriving.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelMaxContinuouslyDriving, resources.GetString("labelMaxContinuouslyDriving.ToolTip1"));
			// 
			// labelDailyDrivingTime
			// 
			resources.ApplyResources(this.labelDailyDrivingTime, "labelDailyDrivingTime");
			this.labelDailyDrivingTime.Font = null;
			this.labelDailyDrivingTime.Name = "labelDailyDrivingTime";
			this.toolTipCampFire.SetToolTip(this.labelDailyDrivingTime, resources.GetString("labelDailyDrivingTime.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelDailyDrivingTime, resources.GetString("labelDailyDrivingTime.ToolTip1"));
			// 
			// pictureBoxComment
			// 
			resources.ApplyResources(this.pictureBoxComment, "pictureBoxComment");
			this.pictureBoxComment.BackgroundImage = null;
			this.pictureBoxComment.ContextMenuStrip = this.contextMenuStripComment;
			this.pictureBoxComment.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxComment.Font = null;
			this.pictureBoxComment.ImageLocation = null;
			this.pictureBoxComment.Name = "pictureBoxComment";
			this.pictureBoxComment.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxComment, resources.GetString("pictureBoxComment.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxComment, resources.GetString("pictureBoxComment.ToolTip1"));
			this.pictureBoxComment.Click += new System.EventHandler(this.pictureBoxComment_Click);
			// 
			// contextMenuStripComment
			// 
			resources.ApplyResources(this.contextMenuStripComment, "contextMenuStripComment");
			this.contextMenuStripComment.BackgroundImage = null;
			this.contextMenuStripComment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator4,
			this.addNewCommentToolStripMenuItem,
			this.modifyCommentsToolStripMenuItem});
			this.contextMenuStripComment.Name = "contextMenuStripComment";
			this.toolTipCampFire.SetToolTip(this.contextMenuStripComment, resources.GetString("contextMenuStripComment.ToolTip"));
			this.toolTipMain.SetToolTip(this.contextMenuStripComment, resources.GetString("contextMenuStripComment.ToolTip1"));
			// 
			// toolStripSeparator4
			// 
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// addNewCommentToolStripMenuItem
			// 
			resources.ApplyResources(this.addNewCommentToolStripMenuItem, "addNewCommentToolStripMenuItem");
			this.addNewCommentToolStripMenuItem.BackgroundImage = null;
			this.addNewCommentToolStripMenuItem.Name = "addNewCommentToolStripMenuItem";
			this.addNewCommentToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.addNewCommentToolStripMenuItem.Click += new System.EventHandler(this.addNewCommentToolStripMenuItem_Click);
			// 
			// modifyCommentsToolStripMenuItem
			// 
			resources.ApplyResources(this.modifyCommentsToolStripMenuItem, "modifyCommentsToolStripMenuItem");
			this.modifyCommentsToolStripMenuItem.BackgroundImage = null;
			this.modifyCommentsToolStripMenuItem.Name = "modifyCommentsToolStripMenuItem";
			this.modifyCommentsToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.modifyCommentsToolStripMenuItem.Click += new System.EventHandler(this.modifyCommentsToolStripMenuItem_Click);
			// 
			// textBoxRemarks
			// 
			resources.ApplyResources(this.textBoxRemarks, "textBoxRemarks");
			this.textBoxRemarks.BackgroundImage = null;
			this.textBoxRemarks.Font = null;
			this.textBoxRemarks.Name = "textBoxRemarks";
			this.toolTipCampFire.SetToolTip(this.textBoxRemarks, resources.GetString("textBoxRemarks.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxRemarks, resources.GetString("textBoxRemarks.ToolTip1"));
			this.textBoxRemarks.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelRemarks
			// 
			resources.ApplyResources(this.labelRemarks, "labelRemarks");
			this.labelRemarks.Name = "labelRemarks";
			this.toolTipCampFire.SetToolTip(this.labelRemarks, resources.GetString("labelRemarks.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelRemarks, resources.GetString("labelRemarks.ToolTip1"));
			// 
			// tabControlVehicle
			// 
			resources.ApplyResources(this.tabControlVehicle, "tabControlVehicle");
			this.tabControlVehicle.BackgroundImage = null;
			this.tabControlVehicle.Controls.Add(this.tabPageVehicle1);
			this.tabControlVehicle.Controls.Add(this.tabPageVehicle2);
			this.tabControlVehicle.Controls.Add(this.tabPageVehicle3);
			this.tabControlVehicle.Name = "tabControlVehicle";
			this.tabControlVehicle.SelectedIndex = 0;
			this.toolTipCampFire.SetToolTip(this.tabControlVehicle, resources.GetString("tabControlVehicle.ToolTip"));
			this.toolTipMain.SetToolTip(this.tabControlVehicle, resources.GetString("tabControlVehicle.ToolTip1"));
			// 
			// tabPageVehicle1
			// 
			resources.ApplyResources(this.tabPageVehicle1, "tabPageVehicle1");
			this.tabPageVehicle1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageVehicle1.BackgroundImage = null;
			this.tabPageVehicle1.Controls.Add(this.pictureBoxCalcDistance1);
			this.tabPageVehicle1.Controls.Add(this.labelCalcDistance1);
			this.tabPageVehicle1.Controls.Add(this.buttonAddVehicle1);
			this.tabPageVehicle1.Controls.Add(this.label8);
			this.tabPageVehicle1.Controls.Add(this.label6);
			this.tabPageVehicle1.Controls.Add(this.comboBoxFinishCountry1);
			this.tabPageVehicle1.Controls.Add(this.comboBoxStartCountry1);
			this.tabPageVehicle1.Controls.Add(this.textBoxFinishLocation1);
			this.tabPageVehicle1.Controls.Add(this.textBoxStartLocation1);
			this.tabPageVehicle1.Controls.Add(this.labelFinishLocation);
			this.tabPageVehicle1.Controls.Add(this.labelStartLocation);
			this.tabPageVehicle1.Controls.Add(this.labelDistance1);
			this.tabPageVehicle1.Controls.Add(this.label16);
			this.tabPageVehicle1.Controls.Add(this.label15);
			this.tabPageVehicle1.Controls.Add(this.labelHeaderDistance1);
			this.tabPageVehicle1.Controls.Add(this.labelFinishOdometer1);
			this.tabPageVehicle1.Controls.Add(this.textBoxTrailer1);
			this.tabPageVehicle1.Controls.Add(this.textBoxVehicle1);
			this.tabPageVehicle1.Controls.Add(this.textBoxFinishOdometer1);
			this.tabPageVehicle1.Controls.Add(this.textBoxStartOdometer1);
			this.tabPageVehicle1.Controls.Add(this.labelStartOdometer1);
			this.tabPageVehicle1.Controls.Add(this.label7);
			this.tabPageVehicle1.Controls.Add(this.labelNumber1);
			this.tabPageVehicle1.Name = "tabPageVehicle1";
			this.toolTipCampFire.SetToolTip(this.tabPageVehicle1, resources.GetString("tabPageVehicle1.ToolTip"));
			this.toolTipMain.SetToolTip(this.tabPageVehicle1, resources.GetString("tabPageVehicle1.ToolTip1"));
			// 
			// pictureBoxCalcDistance1
			// 
			resources.ApplyResources(this.pictureBoxCalcDistance1, "pictureBoxCalcDistance1");
			this.pictureBoxCalcDistance1.BackgroundImage = null;
			this.pictureBoxCalcDistance1.Font = null;
			this.pictureBoxCalcDistance1.ImageLocation = null;
			this.pictureBoxCalcDistance1.Name = "pictureBoxCalcDistance1";
			this.pictureBoxCalcDistance1.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxCalcDistance1, resources.GetString("pictureBoxCalcDistance1.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxCalcDistance1, resources.GetString("pictureBoxCalcDistance1.ToolTip1"));
			// 
			// labelCalcDistance1
			// 
			resources.ApplyResources(this.labelCalcDistance1, "labelCalcDistance1");
			this.labelCalcDistance1.BackColor = System.Drawing.SystemColors.Control;
			this.labelCalcDistance1.ForeColor = System.Drawing.Color.FromArgb(108, 108, 108);
			this.labelCalcDistance1.Name = "labelCalcDistance1";
			this.toolTipCampFire.SetToolTip(this.labelCalcDistance1, resources.GetString("labelCalcDistance1.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelCalcDistance1, resources.GetString("labelCalcDistance1.ToolTip1"));
			// 
			// buttonAddVehicle1
			// 
			resources.ApplyResources(this.buttonAddVehicle1, "buttonAddVehicle1");
			this.buttonAddVehicle1.BackgroundImage = null;
			this.buttonAddVehicle1.Font = null;
			this.buttonAddVehicle1.Name = "buttonAddVehicle1";
			this.toolTipMain.SetToolTip(this.buttonAddVehicle1, resources.GetString("buttonAddVehicle1.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.buttonAddVehicle1, resources.GetString("buttonAddVehicle1.ToolTip1"));
			this.buttonAddVehicle1.UseVisualStyleBackColor = true;
			this.buttonAddVehicle1.Click += new System.EventHandler(this.buttonAddVehicle_Click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.toolTipCampFire.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			this.toolTipMain.SetToolTip(this.label8, resources.GetString("label8.ToolTip1"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.toolTipCampFire.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			this.toolTipMain.SetToolTip(this.label6, resources.GetString("label6.ToolTip1"));
			// 
			// comboBoxFinishCountry1
			// 
			resources.ApplyResources(this.comboBoxFinishCountry1, "comboBoxFinishCountry1");
			this.comboBoxFinishCountry1.BackgroundImage = null;
			this.comboBoxFinishCountry1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFinishCountry1.FormattingEnabled = true;
			this.comboBoxFinishCountry1.Name = "comboBoxFinishCountry1";
			this.toolTipCampFire.SetToolTip(this.comboBoxFinishCountry1, resources.GetString("comboBoxFinishCountry1.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxFinishCountry1, resources.GetString("comboBoxFinishCountry1.ToolTip1"));
			this.comboBoxFinishCountry1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxFinishCountry1.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// comboBoxStartCountry1
			// 
			resources.ApplyResources(this.comboBoxStartCountry1, "comboBoxStartCountry1");
			this.comboBoxStartCountry1.BackgroundImage = null;
			this.comboBoxStartCountry1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStartCountry1.FormattingEnabled = true;
			this.comboBoxStartCountry1.Name = "comboBoxStartCountry1";
			this.toolTipCampFire.SetToolTip(this.comboBoxStartCountry1, resources.GetString("comboBoxStartCountry1.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxStartCountry1, resources.GetString("comboBoxStartCountry1.ToolTip1"));
			this.comboBoxStartCountry1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxStartCountry1.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// textBoxFinishLocation1
			// 
			resources.ApplyResources(this.textBoxFinishLocation1, "textBoxFinishLocation1");
			this.textBoxFinishLocation1.BackgroundImage = null;
			this.textBoxFinishLocation1.Font = null;
			this.textBoxFinishLocation1.Name = "textBoxFinishLocation1";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishLocation1, resources.GetString("textBoxFinishLocation1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishLocation1, resources.GetString("textBoxFinishLocation1.ToolTip1"));
			this.textBoxFinishLocation1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxFinishLocation1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxFinishLocation1.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxFinishLocation1.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxStartLocation1
			// 
			resources.ApplyResources(this.textBoxStartLocation1, "textBoxStartLocation1");
			this.textBoxStartLocation1.BackgroundImage = null;
			this.textBoxStartLocation1.Font = null;
			this.textBoxStartLocation1.Name = "textBoxStartLocation1";
			this.toolTipCampFire.SetToolTip(this.textBoxStartLocation1, resources.GetString("textBoxStartLocation1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartLocation1, resources.GetString("textBoxStartLocation1.ToolTip1"));
			this.textBoxStartLocation1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxStartLocation1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxStartLocation1.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxStartLocation1.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// labelFinishLocation
			// 
			resources.ApplyResources(this.labelFinishLocation, "labelFinishLocation");
			this.labelFinishLocation.Name = "labelFinishLocation";
			this.toolTipCampFire.SetToolTip(this.labelFinishLocation, resources.GetString("labelFinishLocation.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelFinishLocation, resources.GetString("labelFinishLocation.ToolTip1"));
			// 
			// labelStartLocation
			// 
			resources.ApplyResources(this.labelStartLocation, "labelStartLocation");
			this.labelStartLocation.Name = "labelStartLocation";
			this.toolTipCampFire.SetToolTip(this.labelStartLocation, resources.GetString("labelStartLocation.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelStartLocation, resources.GetString("labelStartLocation.ToolTip1"));
			// 
			// labelDistance1
			// 
			resources.ApplyResources(this.labelDistance1, "labelDistance1");
			this.labelDistance1.BackColor = System.Drawing.SystemColors.Control;
			this.labelDistance1.Name = "labelDistance1";
			this.toolTipCampFire.SetToolTip(this.labelDistance1, resources.GetString("labelDistance1.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelDistance1, resources.GetString("labelDistance1.ToolTip1"));
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			this.toolTipCampFire.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
			this.toolTipMain.SetToolTip(this.label16, resources.GetString("label16.ToolTip1"));
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.toolTipCampFire.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
			this.toolTipMain.SetToolTip(this.label15, resources.GetString("label15.ToolTip1"));
			// 
			// labelHeaderDistance1
			// 
			resources.ApplyResources(this.labelHeaderDistance1, "labelHeaderDistance1");
			this.labelHeaderDistance1.Name = "labelHeaderDistance1";
			this.toolTipCampFire.SetToolTip(this.labelHeaderDistance1, resources.GetString("labelHeaderDistance1.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelHeaderDistance1, resources.GetString("labelHeaderDistance1.ToolTip1"));
			// 
			// labelFinishOdometer1
			// 
			resources.ApplyResources(this.labelFinishOdometer1, "labelFinishOdometer1");
			this.labelFinishOdometer1.Name = "labelFinishOdometer1";
			this.toolTipMain.SetToolTip(this.labelFinishOdometer1, resources.GetString("labelFinishOdometer1.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.labelFinishOdometer1, resources.GetString("labelFinishOdometer1.ToolTip1"));
			// 
			// textBoxTrailer1
			// 
			resources.ApplyResources(this.textBoxTrailer1, "textBoxTrailer1");
			this.textBoxTrailer1.BackgroundImage = null;
			this.textBoxTrailer1.Font = null;
			this.textBoxTrailer1.Name = "textBoxTrailer1";
			this.toolTipCampFire.SetToolTip(this.textBoxTrailer1, resources.GetString("textBoxTrailer1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxTrailer1, resources.GetString("textBoxTrailer1.ToolTip1"));
			this.textBoxTrailer1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxTrailer1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxTrailer1.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxTrailer1.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxVehicle1
			// 
			resources.ApplyResources(this.textBoxVehicle1, "textBoxVehicle1");
			this.textBoxVehicle1.BackgroundImage = null;
			this.textBoxVehicle1.Font = null;
			this.textBoxVehicle1.Name = "textBoxVehicle1";
			this.toolTipCampFire.SetToolTip(this.textBoxVehicle1, resources.GetString("textBoxVehicle1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxVehicle1, resources.GetString("textBoxVehicle1.ToolTip1"));
			this.textBoxVehicle1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxVehicle1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxVehicle1.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxVehicle1.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxFinishOdometer1
			// 
			resources.ApplyResources(this.textBoxFinishOdometer1, "textBoxFinishOdometer1");
			this.textBoxFinishOdometer1.BackgroundImage = null;
			this.textBoxFinishOdometer1.Name = "textBoxFinishOdometer1";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishOdometer1, resources.GetString("textBoxFinishOdometer1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishOdometer1, resources.GetString("textBoxFinishOdometer1.ToolTip1"));
			this.textBoxFinishOdometer1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxStartOdometer1
			// 
			resources.ApplyResources(this.textBoxStartOdometer1, "textBoxStartOdometer1");
			this.textBoxStartOdometer1.BackgroundImage = null;
			this.textBoxStartOdometer1.Font = null;
			this.textBoxStartOdometer1.Name = "textBoxStartOdometer1";
			this.toolTipCampFire.SetToolTip(this.textBoxStartOdometer1, resources.GetString("textBoxStartOdometer1.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartOdometer1, resources.GetString("textBoxStartOdometer1.ToolTip1"));
			this.textBoxStartOdometer1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelStartOdometer1
			// 
			resources.ApplyResources(this.labelStartOdometer1, "labelStartOdometer1");
			this.labelStartOdometer1.Name = "labelStartOdometer1";
			this.toolTipCampFire.SetToolTip(this.labelStartOdometer1, resources.GetString("labelStartOdometer1.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelStartOdometer1, resources.GetString("labelStartOdometer1.ToolTip1"));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.toolTipCampFire.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			this.toolTipMain.SetToolTip(this.label7, resources.GetString("label7.ToolTip1"));
			// 
			// labelNumber1
			// 
			resources.ApplyResources(this.labelNumber1, "labelNumber1");
			this.labelNumber1.Name = "labelNumber1";
			this.toolTipCampFire.SetToolTip(this.labelNumber1, resources.GetString("labelNumber1.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelNumber1, resources.GetString("labelNumber1.ToolTip1"));
			// 
			// tabPageVehicle2
			// 
			resources.ApplyResources(this.tabPageVehicle2, "tabPageVehicle2");
			this.tabPageVehicle2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageVehicle2.BackgroundImage = null;
			this.tabPageVehicle2.Controls.Add(this.pictureBoxCalcDistance2);
			this.tabPageVehicle2.Controls.Add(this.labelCalcDistance2);
			this.tabPageVehicle2.Controls.Add(this.buttonAddVehicle2);
			this.tabPageVehicle2.Controls.Add(this.label10);
			this.tabPageVehicle2.Controls.Add(this.label9);
			this.tabPageVehicle2.Controls.Add(this.comboBoxFinishCountry2);
			this.tabPageVehicle2.Controls.Add(this.comboBoxStartCountry2);
			this.tabPageVehicle2.Controls.Add(this.textBoxFinishLocation2);
			this.tabPageVehicle2.Controls.Add(this.textBoxStartLocation2);
			this.tabPageVehicle2.Controls.Add(this.label1);
			this.tabPageVehicle2.Controls.Add(this.label3);
			this.tabPageVehicle2.Controls.Add(this.labelDistance2);
			this.tabPageVehicle2.Controls.Add(this.label18);
			this.tabPageVehicle2.Controls.Add(this.label19);
			this.tabPageVehicle2.Controls.Add(this.labelHeaderDistance2);
			this.tabPageVehicle2.Controls.Add(this.labelFinishOdometer2);
			this.tabPageVehicle2.Controls.Add(this.textBoxTrailer2);
			this.tabPageVehicle2.Controls.Add(this.textBoxVehicle2);
			this.tabPageVehicle2.Controls.Add(this.textBoxFinishOdometer2);
			this.tabPageVehicle2.Controls.Add(this.textBoxStartOdometer2);
			this.tabPageVehicle2.Controls.Add(this.labelStartOdometer2);
			this.tabPageVehicle2.Controls.Add(this.label11);
			this.tabPageVehicle2.Controls.Add(this.labelNumber2);
			this.tabPageVehicle2.Name = "tabPageVehicle2";
			this.toolTipCampFire.SetToolTip(this.tabPageVehicle2, resources.GetString("tabPageVehicle2.ToolTip"));
			this.toolTipMain.SetToolTip(this.tabPageVehicle2, resources.GetString("tabPageVehicle2.ToolTip1"));
			// 
			// pictureBoxCalcDistance2
			// 
			resources.ApplyResources(this.pictureBoxCalcDistance2, "pictureBoxCalcDistance2");
			this.pictureBoxCalcDistance2.BackgroundImage = null;
			this.pictureBoxCalcDistance2.Font = null;
			this.pictureBoxCalcDistance2.ImageLocation = null;
			this.pictureBoxCalcDistance2.Name = "pictureBoxCalcDistance2";
			this.pictureBoxCalcDistance2.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxCalcDistance2, resources.GetString("pictureBoxCalcDistance2.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxCalcDistance2, resources.GetString("pictureBoxCalcDistance2.ToolTip1"));
			// 
			// labelCalcDistance2
			// 
			resources.ApplyResources(this.labelCalcDistance2, "labelCalcDistance2");
			this.labelCalcDistance2.BackColor = System.Drawing.SystemColors.Control;
			this.labelCalcDistance2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelCalcDistance2.Name = "labelCalcDistance2";
			this.toolTipCampFire.SetToolTip(this.labelCalcDistance2, resources.GetString("labelCalcDistance2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelCalcDistance2, resources.GetString("labelCalcDistance2.ToolTip1"));
			// 
			// buttonAddVehicle2
			// 
			resources.ApplyResources(this.buttonAddVehicle2, "buttonAddVehicle2");
			this.buttonAddVehicle2.BackgroundImage = null;
			this.buttonAddVehicle2.Font = null;
			this.buttonAddVehicle2.Name = "buttonAddVehicle2";
			this.toolTipMain.SetToolTip(this.buttonAddVehicle2, resources.GetString("buttonAddVehicle2.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.buttonAddVehicle2, resources.GetString("buttonAddVehicle2.ToolTip1"));
			this.buttonAddVehicle2.UseVisualStyleBackColor = true;
			this.buttonAddVehicle2.Click += new System.EventHandler(this.buttonAddVehicle_Click);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.toolTipCampFire.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			this.toolTipMain.SetToolTip(this.label10, resources.GetString("label10.ToolTip1"));
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.toolTipCampFire.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			this.toolTipMain.SetToolTip(this.label9, resources.GetString("label9.ToolTip1"));
			// 
			// comboBoxFinishCountry2
			// 
			resources.ApplyResources(this.comboBoxFinishCountry2, "comboBoxFinishCountry2");
			this.comboBoxFinishCountry2.BackgroundImage = null;
			this.comboBoxFinishCountry2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFinishCountry2.FormattingEnabled = true;
			this.comboBoxFinishCountry2.Name = "comboBoxFinishCountry2";
			this.toolTipCampFire.SetToolTip(this.comboBoxFinishCountry2, resources.GetString("comboBoxFinishCountry2.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxFinishCountry2, resources.GetString("comboBoxFinishCountry2.ToolTip1"));
			this.comboBoxFinishCountry2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxFinishCountry2.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// comboBoxStartCountry2
			// 
			resources.ApplyResources(this.comboBoxStartCountry2, "comboBoxStartCountry2");
			this.comboBoxStartCountry2.BackgroundImage = null;
			this.comboBoxStartCountry2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStartCountry2.FormattingEnabled = true;
			this.comboBoxStartCountry2.Name = "comboBoxStartCountry2";
			this.toolTipCampFire.SetToolTip(this.comboBoxStartCountry2, resources.GetString("comboBoxStartCountry2.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxStartCountry2, resources.GetString("comboBoxStartCountry2.ToolTip1"));
			this.comboBoxStartCountry2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxStartCountry2.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// textBoxFinishLocation2
			// 
			resources.ApplyResources(this.textBoxFinishLocation2, "textBoxFinishLocation2");
			this.textBoxFinishLocation2.BackgroundImage = null;
			this.textBoxFinishLocation2.Font = null;
			this.textBoxFinishLocation2.Name = "textBoxFinishLocation2";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishLocation2, resources.GetString("textBoxFinishLocation2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishLocation2, resources.GetString("textBoxFinishLocation2.ToolTip1"));
			this.textBoxFinishLocation2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxFinishLocation2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxFinishLocation2.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxFinishLocation2.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxStartLocation2
			// 
			resources.ApplyResources(this.textBoxStartLocation2, "textBoxStartLocation2");
			this.textBoxStartLocation2.BackgroundImage = null;
			this.textBoxStartLocation2.Font = null;
			this.textBoxStartLocation2.Name = "textBoxStartLocation2";
			this.toolTipCampFire.SetToolTip(this.textBoxStartLocation2, resources.GetString("textBoxStartLocation2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartLocation2, resources.GetString("textBoxStartLocation2.ToolTip1"));
			this.textBoxStartLocation2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxStartLocation2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxStartLocation2.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxStartLocation2.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.toolTipCampFire.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.toolTipMain.SetToolTip(this.label1, resources.GetString("label1.ToolTip1"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.toolTipCampFire.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			this.toolTipMain.SetToolTip(this.label3, resources.GetString("label3.ToolTip1"));
			// 
			// labelDistance2
			// 
			resources.ApplyResources(this.labelDistance2, "labelDistance2");
			this.labelDistance2.BackColor = System.Drawing.SystemColors.Control;
			this.labelDistance2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDistance2.Name = "labelDistance2";
			this.toolTipCampFire.SetToolTip(this.labelDistance2, resources.GetString("labelDistance2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelDistance2, resources.GetString("labelDistance2.ToolTip1"));
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			this.toolTipCampFire.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
			this.toolTipMain.SetToolTip(this.label18, resources.GetString("label18.ToolTip1"));
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			this.toolTipCampFire.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
			this.toolTipMain.SetToolTip(this.label19, resources.GetString("label19.ToolTip1"));
			// 
			// labelHeaderDistance2
			// 
			resources.ApplyResources(this.labelHeaderDistance2, "labelHeaderDistance2");
			this.labelHeaderDistance2.Name = "labelHeaderDistance2";
			this.toolTipCampFire.SetToolTip(this.labelHeaderDistance2, resources.GetString("labelHeaderDistance2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelHeaderDistance2, resources.GetString("labelHeaderDistance2.ToolTip1"));
			// 
			// labelFinishOdometer2
			// 
			resources.ApplyResources(this.labelFinishOdometer2, "labelFinishOdometer2");
			this.labelFinishOdometer2.Name = "labelFinishOdometer2";
			this.toolTipCampFire.SetToolTip(this.labelFinishOdometer2, resources.GetString("labelFinishOdometer2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelFinishOdometer2, resources.GetString("labelFinishOdometer2.ToolTip1"));
			// 
			// textBoxTrailer2
			// 
			resources.ApplyResources(this.textBoxTrailer2, "textBoxTrailer2");
			this.textBoxTrailer2.BackgroundImage = null;
			this.textBoxTrailer2.Font = null;
			this.textBoxTrailer2.Name = "textBoxTrailer2";
			this.toolTipCampFire.SetToolTip(this.textBoxTrailer2, resources.GetString("textBoxTrailer2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxTrailer2, resources.GetString("textBoxTrailer2.ToolTip1"));
			this.textBoxTrailer2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxTrailer2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxTrailer2.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxTrailer2.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxVehicle2
			// 
			resources.ApplyResources(this.textBoxVehicle2, "textBoxVehicle2");
			this.textBoxVehicle2.BackgroundImage = null;
			this.textBoxVehicle2.Font = null;
			this.textBoxVehicle2.Name = "textBoxVehicle2";
			this.toolTipCampFire.SetToolTip(this.textBoxVehicle2, resources.GetString("textBoxVehicle2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxVehicle2, resources.GetString("textBoxVehicle2.ToolTip1"));
			this.textBoxVehicle2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxVehicle2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxVehicle2.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxVehicle2.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxFinishOdometer2
			// 
			resources.ApplyResources(this.textBoxFinishOdometer2, "textBoxFinishOdometer2");
			this.textBoxFinishOdometer2.BackgroundImage = null;
			this.textBoxFinishOdometer2.Name = "textBoxFinishOdometer2";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishOdometer2, resources.GetString("textBoxFinishOdometer2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishOdometer2, resources.GetString("textBoxFinishOdometer2.ToolTip1"));
			this.textBoxFinishOdometer2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxStartOdometer2
			// 
			resources.ApplyResources(this.textBoxStartOdometer2, "textBoxStartOdometer2");
			this.textBoxStartOdometer2.BackgroundImage = null;
			this.textBoxStartOdometer2.Font = null;
			this.textBoxStartOdometer2.Name = "textBoxStartOdometer2";
			this.toolTipCampFire.SetToolTip(this.textBoxStartOdometer2, resources.GetString("textBoxStartOdometer2.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartOdometer2, resources.GetString("textBoxStartOdometer2.ToolTip1"));
			this.textBoxStartOdometer2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelStartOdometer2
			// 
			resources.ApplyResources(this.labelStartOdometer2, "labelStartOdometer2");
			this.labelStartOdometer2.Name = "labelStartOdometer2";
			this.toolTipCampFire.SetToolTip(this.labelStartOdometer2, resources.GetString("labelStartOdometer2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelStartOdometer2, resources.GetString("labelStartOdometer2.ToolTip1"));
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.toolTipCampFire.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			this.toolTipMain.SetToolTip(this.label11, resources.GetString("label11.ToolTip1"));
			// 
			// labelNumber2
			// 
			resources.ApplyResources(this.labelNumber2, "labelNumber2");
			this.labelNumber2.Name = "labelNumber2";
			this.toolTipCampFire.SetToolTip(this.labelNumber2, resources.GetString("labelNumber2.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelNumber2, resources.GetString("labelNumber2.ToolTip1"));
			// 
			// tabPageVehicle3
			// 
			resources.ApplyResources(this.tabPageVehicle3, "tabPageVehicle3");
			this.tabPageVehicle3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageVehicle3.BackgroundImage = null;
			this.tabPageVehicle3.Controls.Add(this.pictureBoxCalcDistance3);
			this.tabPageVehicle3.Controls.Add(this.labelCalcDistance3);
			this.tabPageVehicle3.Controls.Add(this.buttonAddVehicle3);
			this.tabPageVehicle3.Controls.Add(this.label14);
			this.tabPageVehicle3.Controls.Add(this.label12);
			this.tabPageVehicle3.Controls.Add(this.comboBoxFinishCountry3);
			this.tabPageVehicle3.Controls.Add(this.comboBoxStartCountry3);
			this.tabPageVehicle3.Controls.Add(this.textBoxFinishLocation3);
			this.tabPageVehicle3.Controls.Add(this.textBoxStartLocation3);
			this.tabPageVehicle3.Controls.Add(this.label4);
			this.tabPageVehicle3.Controls.Add(this.label5);
			this.tabPageVehicle3.Controls.Add(this.labelDistance3);
			this.tabPageVehicle3.Controls.Add(this.label22);
			this.tabPageVehicle3.Controls.Add(this.label23);
			this.tabPageVehicle3.Controls.Add(this.labelHeaderDistance3);
			this.tabPageVehicle3.Controls.Add(this.labelFinishOdometer3);
			this.tabPageVehicle3.Controls.Add(this.textBoxTrailer3);
			this.tabPageVehicle3.Controls.Add(this.textBoxVehicle3);
			this.tabPageVehicle3.Controls.Add(this.textBoxFinishOdometer3);
			this.tabPageVehicle3.Controls.Add(this.textBoxStartOdometer3);
			this.tabPageVehicle3.Controls.Add(this.labelStartOdometer3);
			this.tabPageVehicle3.Controls.Add(this.label2);
			this.tabPageVehicle3.Controls.Add(this.labelNumber3);
			this.tabPageVehicle3.Name = "tabPageVehicle3";
			this.toolTipCampFire.SetToolTip(this.tabPageVehicle3, resources.GetString("tabPageVehicle3.ToolTip"));
			this.toolTipMain.SetToolTip(this.tabPageVehicle3, resources.GetString("tabPageVehicle3.ToolTip1"));
			// 
			// pictureBoxCalcDistance3
			// 
			resources.ApplyResources(this.pictureBoxCalcDistance3, "pictureBoxCalcDistance3");
			this.pictureBoxCalcDistance3.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBoxCalcDistance3.BackgroundImage = null;
			this.pictureBoxCalcDistance3.Font = null;
			this.pictureBoxCalcDistance3.ImageLocation = null;
			this.pictureBoxCalcDistance3.Name = "pictureBoxCalcDistance3";
			this.pictureBoxCalcDistance3.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxCalcDistance3, resources.GetString("pictureBoxCalcDistance3.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxCalcDistance3, resources.GetString("pictureBoxCalcDistance3.ToolTip1"));
			// 
			// labelCalcDistance3
			// 
			resources.ApplyResources(this.labelCalcDistance3, "labelCalcDistance3");
			this.labelCalcDistance3.BackColor = System.Drawing.SystemColors.Control;
			this.labelCalcDistance3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelCalcDistance3.Name = "labelCalcDistance3";
			this.toolTipCampFire.SetToolTip(this.labelCalcDistance3, resources.GetString("labelCalcDistance3.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelCalcDistance3, resources.GetString("labelCalcDistance3.ToolTip1"));
			// 
			// buttonAddVehicle3
			// 
			resources.ApplyResources(this.buttonAddVehicle3, "buttonAddVehicle3");
			this.buttonAddVehicle3.BackgroundImage = null;
			this.buttonAddVehicle3.Font = null;
			this.buttonAddVehicle3.Name = "buttonAddVehicle3";
			this.toolTipMain.SetToolTip(this.buttonAddVehicle3, resources.GetString("buttonAddVehicle3.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.buttonAddVehicle3, resources.GetString("buttonAddVehicle3.ToolTip1"));
			this.buttonAddVehicle3.UseVisualStyleBackColor = true;
			this.buttonAddVehicle3.Click += new System.EventHandler(this.buttonAddVehicle_Click);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			this.toolTipCampFire.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
			this.toolTipMain.SetToolTip(this.label14, resources.GetString("label14.ToolTip1"));
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.toolTipCampFire.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			this.toolTipMain.SetToolTip(this.label12, resources.GetString("label12.ToolTip1"));
			// 
			// comboBoxFinishCountry3
			// 
			resources.ApplyResources(this.comboBoxFinishCountry3, "comboBoxFinishCountry3");
			this.comboBoxFinishCountry3.BackgroundImage = null;
			this.comboBoxFinishCountry3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFinishCountry3.FormattingEnabled = true;
			this.comboBoxFinishCountry3.Name = "comboBoxFinishCountry3";
			this.toolTipCampFire.SetToolTip(this.comboBoxFinishCountry3, resources.GetString("comboBoxFinishCountry3.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxFinishCountry3, resources.GetString("comboBoxFinishCountry3.ToolTip1"));
			this.comboBoxFinishCountry3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxFinishCountry3.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// comboBoxStartCountry3
			// 
			resources.ApplyResources(this.comboBoxStartCountry3, "comboBoxStartCountry3");
			this.comboBoxStartCountry3.BackgroundImage = null;
			this.comboBoxStartCountry3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStartCountry3.FormattingEnabled = true;
			this.comboBoxStartCountry3.Name = "comboBoxStartCountry3";
			this.toolTipCampFire.SetToolTip(this.comboBoxStartCountry3, resources.GetString("comboBoxStartCountry3.ToolTip"));
			this.toolTipMain.SetToolTip(this.comboBoxStartCountry3, resources.GetString("comboBoxStartCountry3.ToolTip1"));
			this.comboBoxStartCountry3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextChanged);
			this.comboBoxStartCountry3.TextChanged += new System.EventHandler(this.comboBoxTextChanged);
			// 
			// textBoxFinishLocation3
			// 
			resources.ApplyResources(this.textBoxFinishLocation3, "textBoxFinishLocation3");
			this.textBoxFinishLocation3.BackgroundImage = null;
			this.textBoxFinishLocation3.Font = null;
			this.textBoxFinishLocation3.Name = "textBoxFinishLocation3";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishLocation3, resources.GetString("textBoxFinishLocation3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishLocation3, resources.GetString("textBoxFinishLocation3.ToolTip1"));
			this.textBoxFinishLocation3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxFinishLocation3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxFinishLocation3.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxFinishLocation3.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxStartLocation3
			// 
			resources.ApplyResources(this.textBoxStartLocation3, "textBoxStartLocation3");
			this.textBoxStartLocation3.BackgroundImage = null;
			this.textBoxStartLocation3.Font = null;
			this.textBoxStartLocation3.Name = "textBoxStartLocation3";
			this.toolTipCampFire.SetToolTip(this.textBoxStartLocation3, resources.GetString("textBoxStartLocation3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartLocation3, resources.GetString("textBoxStartLocation3.ToolTip1"));
			this.textBoxStartLocation3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxStartLocation3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxStartLocation3.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxStartLocation3.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTipCampFire.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			this.toolTipMain.SetToolTip(this.label4, resources.GetString("label4.ToolTip1"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.toolTipCampFire.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			this.toolTipMain.SetToolTip(this.label5, resources.GetString("label5.ToolTip1"));
			// 
			// labelDistance3
			// 
			resources.ApplyResources(this.labelDistance3, "labelDistance3");
			this.labelDistance3.BackColor = System.Drawing.SystemColors.Control;
			this.labelDistance3.Name = "labelDistance3";
			this.toolTipCampFire.SetToolTip(this.labelDistance3, resources.GetString("labelDistance3.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelDistance3, resources.GetString("labelDistance3.ToolTip1"));
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			this.toolTipCampFire.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
			this.toolTipMain.SetToolTip(this.label22, resources.GetString("label22.ToolTip1"));
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			this.toolTipCampFire.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
			this.toolTipMain.SetToolTip(this.label23, resources.GetString("label23.ToolTip1"));
			// 
			// labelHeaderDistance3
			// 
			resources.ApplyResources(this.labelHeaderDistance3, "labelHeaderDistance3");
			this.labelHeaderDistance3.Name = "labelHeaderDistance3";
			this.toolTipMain.SetToolTip(this.labelHeaderDistance3, resources.GetString("labelHeaderDistance3.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.labelHeaderDistance3, resources.GetString("labelHeaderDistance3.ToolTip1"));
			// 
			// labelFinishOdometer3
			// 
			resources.ApplyResources(this.labelFinishOdometer3, "labelFinishOdometer3");
			this.labelFinishOdometer3.Name = "labelFinishOdometer3";
			this.toolTipCampFire.SetToolTip(this.labelFinishOdometer3, resources.GetString("labelFinishOdometer3.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelFinishOdometer3, resources.GetString("labelFinishOdometer3.ToolTip1"));
			// 
			// textBoxTrailer3
			// 
			resources.ApplyResources(this.textBoxTrailer3, "textBoxTrailer3");
			this.textBoxTrailer3.BackgroundImage = null;
			this.textBoxTrailer3.Font = null;
			this.textBoxTrailer3.Name = "textBoxTrailer3";
			this.toolTipCampFire.SetToolTip(this.textBoxTrailer3, resources.GetString("textBoxTrailer3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxTrailer3, resources.GetString("textBoxTrailer3.ToolTip1"));
			this.textBoxTrailer3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxTrailer3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxTrailer3.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxTrailer3.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxVehicle3
			// 
			resources.ApplyResources(this.textBoxVehicle3, "textBoxVehicle3");
			this.textBoxVehicle3.BackgroundImage = null;
			this.textBoxVehicle3.Font = null;
			this.textBoxVehicle3.Name = "textBoxVehicle3";
			this.toolTipCampFire.SetToolTip(this.textBoxVehicle3, resources.GetString("textBoxVehicle3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxVehicle3, resources.GetString("textBoxVehicle3.ToolTip1"));
			this.textBoxVehicle3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxVehicle3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxVehicle3.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxVehicle3.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// textBoxFinishOdometer3
			// 
			resources.ApplyResources(this.textBoxFinishOdometer3, "textBoxFinishOdometer3");
			this.textBoxFinishOdometer3.BackgroundImage = null;
			this.textBoxFinishOdometer3.Name = "textBoxFinishOdometer3";
			this.toolTipCampFire.SetToolTip(this.textBoxFinishOdometer3, resources.GetString("textBoxFinishOdometer3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxFinishOdometer3, resources.GetString("textBoxFinishOdometer3.ToolTip1"));
			this.textBoxFinishOdometer3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxStartOdometer3
			// 
			resources.ApplyResources(this.textBoxStartOdometer3, "textBoxStartOdometer3");
			this.textBoxStartOdometer3.BackgroundImage = null;
			this.textBoxStartOdometer3.Font = null;
			this.textBoxStartOdometer3.Name = "textBoxStartOdometer3";
			this.toolTipCampFire.SetToolTip(this.textBoxStartOdometer3, resources.GetString("textBoxStartOdometer3.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxStartOdometer3, resources.GetString("textBoxStartOdometer3.ToolTip1"));
			this.textBoxStartOdometer3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelStartOdometer3
			// 
			resources.ApplyResources(this.labelStartOdometer3, "labelStartOdometer3");
			this.labelStartOdometer3.Name = "labelStartOdometer3";
			this.toolTipCampFire.SetToolTip(this.labelStartOdometer3, resources.GetString("labelStartOdometer3.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelStartOdometer3, resources.GetString("labelStartOdometer3.ToolTip1"));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.toolTipCampFire.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.toolTipMain.SetToolTip(this.label2, resources.GetString("label2.ToolTip1"));
			// 
			// labelNumber3
			// 
			resources.ApplyResources(this.labelNumber3, "labelNumber3");
			this.labelNumber3.Name = "labelNumber3";
			this.toolTipCampFire.SetToolTip(this.labelNumber3, resources.GetString("labelNumber3.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelNumber3, resources.GetString("labelNumber3.ToolTip1"));
			// 
			// listBoxDropDown
			// 
			resources.ApplyResources(this.listBoxDropDown, "listBoxDropDown");
			this.listBoxDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.listBoxDropDown.BackgroundImage = null;
			this.listBoxDropDown.Font = null;
			this.listBoxDropDown.FormattingEnabled = true;
			this.listBoxDropDown.Name = "listBoxDropDown";
			this.listBoxDropDown.Sorted = true;
			this.toolTipCampFire.SetToolTip(this.listBoxDropDown, resources.GetString("listBoxDropDown.ToolTip"));
			this.toolTipMain.SetToolTip(this.listBoxDropDown, resources.GetString("listBoxDropDown.ToolTip1"));
			this.listBoxDropDown.Leave += new System.EventHandler(this.listBoxDropDown_Leave);
			this.listBoxDropDown.DoubleClick += new System.EventHandler(this.listBoxDropDown_DoubleClick);
			this.listBoxDropDown.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listBoxDropDown_PreviewKeyDown);
			// 
			// textBoxDriverName
			// 
			resources.ApplyResources(this.textBoxDriverName, "textBoxDriverName");
			this.textBoxDriverName.BackgroundImage = null;
			this.textBoxDriverName.Font = null;
			this.textBoxDriverName.Name = "textBoxDriverName";
			this.toolTipCampFire.SetToolTip(this.textBoxDriverName, resources.GetString("textBoxDriverName.ToolTip"));
			this.toolTipMain.SetToolTip(this.textBoxDriverName, resources.GetString("textBoxDriverName.ToolTip1"));
			this.textBoxDriverName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxDriverName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			this.textBoxDriverName.Leave += new System.EventHandler(this.textBox_Leave);
			this.textBoxDriverName.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// labelCrewMode
			// 
			resources.ApplyResources(this.labelCrewMode, "labelCrewMode");
			this.labelCrewMode.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelCrewMode.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelCrewMode.Name = "labelCrewMode";
			this.toolTipCampFire.SetToolTip(this.labelCrewMode, resources.GetString("labelCrewMode.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelCrewMode, resources.GetString("labelCrewMode.ToolTip1"));
			this.labelCrewMode.Click += new System.EventHandler(this.labelCrewMode_Click);
			// 
			// dateTimePickerStartTime
			// 
			resources.ApplyResources(this.dateTimePickerStartTime, "dateTimePickerStartTime");
			this.dateTimePickerStartTime.BackgroundImage = null;
			this.dateTimePickerStartTime.CalendarFont = null;
			this.dateTimePickerStartTime.Font = null;
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTime.MaxDate = new System.DateTime(2030, 12, 31, 0, 0, 0, 0);
			this.dateTimePickerStartTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.toolTipCampFire.SetToolTip(this.dateTimePickerStartTime, resources.GetString("dateTimePickerStartTime.ToolTip"));
			this.toolTipMain.SetToolTip(this.dateTimePickerStartTime, resources.GetString("dateTimePickerStartTime.ToolTip1"));
			this.dateTimePickerStartTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerStartTime_ValueChanged);
			// 
			// labelStartTime
			// 
			resources.ApplyResources(this.labelStartTime, "labelStartTime");
			this.labelStartTime.Name = "labelStartTime";
			this.toolTipCampFire.SetToolTip(this.labelStartTime, resources.GetString("labelStartTime.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelStartTime, resources.GetString("labelStartTime.ToolTip1"));


			// 
			// listViewRecords
			// 
			resources.ApplyResources(this.listViewRecords, "listViewRecords");
			this.listViewRecords.BackColor = System.Drawing.SystemColors.Window;
			this.listViewRecords.BackgroundImage = null;
			this.listViewRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderFrom,
			this.columnHeaderTo,
			this.columnHeaderPeriod,
			this.columnHeaderMode});
			this.listViewRecords.ContextMenuStrip = this.contextMenuStripRecords;
			this.listViewRecords.Font = null;
			this.listViewRecords.FullRowSelect = true;
			this.listViewRecords.GridLines = true;
			this.listViewRecords.MultiSelect = false;
			this.listViewRecords.Name = "listViewRecords";
			this.listViewRecords.OwnerDraw = true;
			this.toolTipCampFire.SetToolTip(this.listViewRecords, resources.GetString("listViewRecords.ToolTip"));
			this.toolTipMain.SetToolTip(this.listViewRecords, resources.GetString("listViewRecords.ToolTip1"));
			this.listViewRecords.UseCompatibleStateImageBehavior = false;
			this.listViewRecords.View = System.Windows.Forms.View.Details;
			this.listViewRecords.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewRecords_DrawColumnHeader);
			this.listViewRecords.SelectedIndexChanged += new System.EventHandler(this.listViewRecords_SelectedIndexChanged);
			this.listViewRecords.Leave += new System.EventHandler(this.listViewRecords_Leave);
			this.listViewRecords.Enter += new System.EventHandler(this.listViewRecords_Enter);
			this.listViewRecords.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewRecords_MouseDown);
			this.listViewRecords.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewRecords_DrawSubItem);
			// 
			// columnHeaderFrom
			// 
			resources.ApplyResources(this.columnHeaderFrom, "columnHeaderFrom");
			// 
			// columnHeaderTo
			// 
			resources.ApplyResources(this.columnHeaderTo, "columnHeaderTo");
			// 
			// columnHeaderPeriod
			// 
			resources.ApplyResources(this.columnHeaderPeriod, "columnHeaderPeriod");
			// 
			// columnHeaderMode
			// 
			resources.ApplyResources(this.columnHeaderMode, "columnHeaderMode");
			// 
			// contextMenuStripRecords
			// 
			resources.ApplyResources(this.contextMenuStripRecords, "contextMenuStripRecords");
			this.contextMenuStripRecords.BackgroundImage = null;
			this.contextMenuStripRecords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemMark,
			this.toolStripMenuItemMarkStartPoint,
			this.toolStripSeparator8,
			this.change_to_ToolStripMenuItem,
			this.insert_ToolStripMenuItem,
			this.delete_ToolStripMenuItem,
			this.deleteall_ToolStripMenuItem,
			this.toolStripSeparator7,
			this.merge_with_next_ToolStripMenuItem,
			this.merge_with_prev_ToolStripMenuItem,
			this.toolStripMenuItem3,
			this.modify_time_ToolStripMenuItem,
			this.toolStripSeparatorMark,
			this.toolStripMenuItemFerryTrain,
			this.toolStripMenuItemBorderCrossing,
			this.toolStripMenuItemOutOfScopeBegin,
			this.toolStripMenuItemOutOfScopeEnd,
			this.toolStripMenuItem20,
			this.toolStripMenuItem21,
			this.toolStripSeparator10,
			this.load_original_state_ToolStripMenuItem,
			this.undo_last_state_ToolStripMenuItem});
			this.contextMenuStripRecords.Name = "contextMenuStripRecords";
			this.contextMenuStripRecords.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolTipCampFire.SetToolTip(this.contextMenuStripRecords, resources.GetString("contextMenuStripRecords.ToolTip"));
			this.toolTipMain.SetToolTip(this.contextMenuStripRecords, resources.GetString("contextMenuStripRecords.ToolTip1"));
			this.contextMenuStripRecords.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecords_Opening);
			// 
			// toolStripMenuItemMark
			// 
			resources.ApplyResources(this.toolStripMenuItemMark, "toolStripMenuItemMark");
			this.toolStripMenuItemMark.BackgroundImage = null;
			this.toolStripMenuItemMark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItemMark24,
			this.ToolStripMenuItemMark06,
			this.ToolStripMenuItemMark12,
			this.toolStripSeparator3,
			this.clearPointsToolStripMenuItem});
			this.toolStripMenuItemMark.Name = "toolStripMenuItemMark";
			this.toolStripMenuItemMark.ShortcutKeyDisplayString = null;
			// 
			// ToolStripMenuItemMark24
			// 
			resources.ApplyResources(this.ToolStripMenuItemMark24, "ToolStripMenuItemMark24");
			this.ToolStripMenuItemMark24.BackgroundImage = null;
			this.ToolStripMenuItemMark24.Name = "ToolStripMenuItemMark24";
			this.ToolStripMenuItemMark24.ShortcutKeyDisplayString = null;
			this.ToolStripMenuItemMark24.Click += new System.EventHandler(this.ToolStripMenuItemMark24_Click);
			// 
			// ToolStripMenuItemMark06
			// 
			resources.ApplyResources(this.ToolStripMenuItemMark06, "ToolStripMenuItemMark06");
			this.ToolStripMenuItemMark06.BackgroundImage = null;
			this.ToolStripMenuItemMark06.Name = "ToolStripMenuItemMark06";
			this.ToolStripMenuItemMark06.ShortcutKeyDisplayString = null;
			this.ToolStripMenuItemMark06.Click += new System.EventHandler(this.ToolStripMenuItemMark06_Click);
			// 
			// ToolStripMenuItemMark12
			// 
			resources.ApplyResources(this.ToolStripMenuItemMark12, "ToolStripMenuItemMark12");
			this.ToolStripMenuItemMark12.BackgroundImage = null;
			this.ToolStripMenuItemMark12.Name = "ToolStripMenuItemMark12";
			this.ToolStripMenuItemMark12.ShortcutKeyDisplayString = null;
			this.ToolStripMenuItemMark12.Click += new System.EventHandler(this.ToolStripMenuItemMark12_Click_1);
			// 
			// toolStripSeparator3
			// 
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// clearPointsToolStripMenuItem
			// 
			resources.ApplyResources(this.clearPointsToolStripMenuItem, "clearPointsToolStripMenuItem");
			this.clearPointsToolStripMenuItem.BackgroundImage = null;
			this.clearPointsToolStripMenuItem.Name = "clearPointsToolStripMenuItem";
			this.clearPointsToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.clearPointsToolStripMenuItem.Click += new System.EventHandler(this.clearPointsToolStripMenuItem_Click);
			// 
			// toolStripMenuItemMarkStartPoint
			// 
			resources.ApplyResources(this.toolStripMenuItemMarkStartPoint, "toolStripMenuItemMarkStartPoint");
			this.toolStripMenuItemMarkStartPoint.BackgroundImage = null;
			this.toolStripMenuItemMarkStartPoint.Name = "toolStripMenuItemMarkStartPoint";
			this.toolStripMenuItemMarkStartPoint.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemMarkStartPoint.Click += new System.EventHandler(this.toolStripMenuItemMarkStartPoint_Click);
			// 
			// toolStripSeparator8
			// 
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			// 
			// change_to_ToolStripMenuItem
			// 
			resources.ApplyResources(this.change_to_ToolStripMenuItem, "change_to_ToolStripMenuItem");
			this.change_to_ToolStripMenuItem.BackgroundImage = null;
			this.change_to_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.change_to_driving_ToolStripMenuItem,
			this.change_to_work_ToolStripMenuItem,
			this.change_to_availability_ToolStripMenuItem,
			this.change_to_rest_ToolStripMenuItem1});
			this.change_to_ToolStripMenuItem.Name = "change_to_ToolStripMenuItem";
			this.change_to_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// change_to_driving_ToolStripMenuItem
			// 
			resources.ApplyResources(this.change_to_driving_ToolStripMenuItem, "change_to_driving_ToolStripMenuItem");
			this.change_to_driving_ToolStripMenuItem.BackgroundImage = null;
			this.change_to_driving_ToolStripMenuItem.Name = "change_to_driving_ToolStripMenuItem";
			this.change_to_driving_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.change_to_driving_ToolStripMenuItem.Click += new System.EventHandler(this.change_to_driving_ToolStripMenuItem_Click);
			// 
			// change_to_work_ToolStripMenuItem
			// 
			resources.ApplyResources(this.change_to_work_ToolStripMenuItem, "change_to_work_ToolStripMenuItem");
			this.change_to_work_ToolStripMenuItem.BackgroundImage = null;
			this.change_to_work_ToolStripMenuItem.Name = "change_to_work_ToolStripMenuItem";
			this.change_to_work_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.change_to_work_ToolStripMenuItem.Click += new System.EventHandler(this.change_to_work_ToolStripMenuItem_Click);
			// 
			// change_to_availability_ToolStripMenuItem
			// 
			resources.ApplyResources(this.change_to_availability_ToolStripMenuItem, "change_to_availability_ToolStripMenuItem");
			this.change_to_availability_ToolStripMenuItem.BackgroundImage = null;
			this.change_to_availability_ToolStripMenuItem.Name = "change_to_availability_ToolStripMenuItem";
			this.change_to_availability_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.change_to_availability_ToolStripMenuItem.Click += new System.EventHandler(this.change_to_availability_ToolStripMenuItem_Click);
			// 
			// change_to_rest_ToolStripMenuItem1
			// 
			resources.ApplyResources(this.change_to_rest_ToolStripMenuItem1, "change_to_rest_ToolStripMenuItem1");
			this.change_to_rest_ToolStripMenuItem1.BackgroundImage = null;
			this.change_to_rest_ToolStripMenuItem1.Name = "change_to_rest_ToolStripMenuItem1";
			this.change_to_rest_ToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.change_to_rest_ToolStripMenuItem1.Click += new System.EventHandler(this.change_to_rest_ToolStripMenuItem1_Click);
			// 
			// insert_ToolStripMenuItem
			// 
			resources.ApplyResources(this.insert_ToolStripMenuItem, "insert_ToolStripMenuItem");
			this.insert_ToolStripMenuItem.BackgroundImage = null;
			this.insert_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insert_driving_ToolStripMenuItem,
			this.insert_work_ToolStripMenuItem1,
			this.insert_availability_ToolStripMenuItem1,
			this.insert_rest_ToolStripMenuItem2});
			this.insert_ToolStripMenuItem.Name = "insert_ToolStripMenuItem";
			this.insert_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// insert_driving_ToolStripMenuItem
			// 
			resources.ApplyResources(this.insert_driving_ToolStripMenuItem, "insert_driving_ToolStripMenuItem");
			this.insert_driving_ToolStripMenuItem.BackgroundImage = null;
			this.insert_driving_ToolStripMenuItem.Name = "insert_driving_ToolStripMenuItem";
			this.insert_driving_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insert_driving_ToolStripMenuItem.Click += new System.EventHandler(this.insert_driving_ToolStripMenuItem_Click);
			// 
			// insert_work_ToolStripMenuItem1
			// 
			resources.ApplyResources(this.insert_work_ToolStripMenuItem1, "insert_work_ToolStripMenuItem1");
			this.insert_work_ToolStripMenuItem1.BackgroundImage = null;
			this.insert_work_ToolStripMenuItem1.Name = "insert_work_ToolStripMenuItem1";
			this.insert_work_ToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.insert_work_ToolStripMenuItem1.Click += new System.EventHandler(this.insert_work_ToolStripMenuItem1_Click);
			// 
			// insert_availability_ToolStripMenuItem1
			// 
			resources.ApplyResources(this.insert_availability_ToolStripMenuItem1, "insert_availability_ToolStripMenuItem1");
			this.insert_availability_ToolStripMenuItem1.BackgroundImage = null;
			this.insert_availability_ToolStripMenuItem1.Name = "insert_availability_ToolStripMenuItem1";
			this.insert_availability_ToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.insert_availability_ToolStripMenuItem1.Click += new System.EventHandler(this.insert_availability_ToolStripMenuItem1_Click);
			// 
			// insert_rest_ToolStripMenuItem2
			// 
			resources.ApplyResources(this.insert_rest_ToolStripMenuItem2, "insert_rest_ToolStripMenuItem2");
			this.insert_rest_ToolStripMenuItem2.BackgroundImage = null;
			this.insert_rest_ToolStripMenuItem2.Name = "insert_rest_ToolStripMenuItem2";
			this.insert_rest_ToolStripMenuItem2.ShortcutKeyDisplayString = null;
			this.insert_rest_ToolStripMenuItem2.Click += new System.EventHandler(this.insert_rest_ToolStripMenuItem2_Click);
			// 
			// delete_ToolStripMenuItem
			// 
			resources.ApplyResources(this.delete_ToolStripMenuItem, "delete_ToolStripMenuItem");
			this.delete_ToolStripMenuItem.BackgroundImage = null;
			this.delete_ToolStripMenuItem.Name = "delete_ToolStripMenuItem";
			this.delete_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.delete_ToolStripMenuItem.Click += new System.EventHandler(this.delete_ToolStripMenuItem_Click);
			// 
			// deleteall_ToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteall_ToolStripMenuItem, "deleteall_ToolStripMenuItem");
			this.deleteall_ToolStripMenuItem.BackgroundImage = null;
			this.deleteall_ToolStripMenuItem.Name = "deleteall_ToolStripMenuItem";
			this.deleteall_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteall_ToolStripMenuItem.Click += new System.EventHandler(this.deleteall_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// merge_with_next_ToolStripMenuItem
			// 
			resources.ApplyResources(this.merge_with_next_ToolStripMenuItem, "merge_with_next_ToolStripMenuItem");
			this.merge_with_next_ToolStripMenuItem.BackgroundImage = null;
			this.merge_with_next_ToolStripMenuItem.Name = "merge_with_next_ToolStripMenuItem";
			this.merge_with_next_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.merge_with_next_ToolStripMenuItem.Click += new System.EventHandler(this.merge_with_next_ToolStripMenuItem_Click);
			// 
			// merge_with_prev_ToolStripMenuItem
			// 
			resources.ApplyResources(this.merge_with_prev_ToolStripMenuItem, "merge_with_prev_ToolStripMenuItem");
			this.merge_with_prev_ToolStripMenuItem.BackgroundImage = null;
			this.merge_with_prev_ToolStripMenuItem.Name = "merge_with_prev_ToolStripMenuItem";
			this.merge_with_prev_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.merge_with_prev_ToolStripMenuItem.Click += new System.EventHandler(this.merge_with_prev_ToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			// 
			// modify_time_ToolStripMenuItem
			// 
			resources.ApplyResources(this.modify_time_ToolStripMenuItem, "modify_time_ToolStripMenuItem");
			this.modify_time_ToolStripMenuItem.BackgroundImage = null;
			this.modify_time_ToolStripMenuItem.Name = "modify_time_ToolStripMenuItem";
			this.modify_time_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.modify_time_ToolStripMenuItem.Click += new System.EventHandler(this.modify_time_ToolStripMenuItem_Click);
			// 
			// toolStripSeparatorMark
			// 
			resources.ApplyResources(this.toolStripSeparatorMark, "toolStripSeparatorMark");
			this.toolStripSeparatorMark.Name = "toolStripSeparatorMark";
			// 
			// toolStripMenuItemFerryTrain
			// 
			resources.ApplyResources(this.toolStripMenuItemFerryTrain, "toolStripMenuItemFerryTrain");
			this.toolStripMenuItemFerryTrain.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripMenuItemFerryTrain.BackgroundImage = null;
			this.toolStripMenuItemFerryTrain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertferryToolStripMenuItem,
			this.deleteferryToolStripMenuItem});
			this.toolStripMenuItemFerryTrain.Name = "toolStripMenuItemFerryTrain";
			this.toolStripMenuItemFerryTrain.ShortcutKeyDisplayString = null;
			// 
			// insertferryToolStripMenuItem
			// 
			resources.ApplyResources(this.insertferryToolStripMenuItem, "insertferryToolStripMenuItem");
			this.insertferryToolStripMenuItem.BackColor = System.Drawing.Color.LawnGreen;
			this.insertferryToolStripMenuItem.BackgroundImage = null;
			this.insertferryToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.insertferryToolStripMenuItem.Name = "insertferryToolStripMenuItem";
			this.insertferryToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertferryToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
			// 
			// deleteferryToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteferryToolStripMenuItem, "deleteferryToolStripMenuItem");
			this.deleteferryToolStripMenuItem.BackgroundImage = null;
			this.deleteferryToolStripMenuItem.Name = "deleteferryToolStripMenuItem";
			this.deleteferryToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteferryToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripMenuItemBorderCrossing
			// 
			resources.ApplyResources(this.toolStripMenuItemBorderCrossing, "toolStripMenuItemBorderCrossing");
			this.toolStripMenuItemBorderCrossing.BackgroundImage = null;
			this.toolStripMenuItemBorderCrossing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertborderToolStripMenuItem,
			this.deleteborderToolStripMenuItem});
			this.toolStripMenuItemBorderCrossing.Name = "toolStripMenuItemBorderCrossing";
			this.toolStripMenuItemBorderCrossing.ShortcutKeyDisplayString = null;
			// 
			// insertborderToolStripMenuItem
			// 
			resources.ApplyResources(this.insertborderToolStripMenuItem, "insertborderToolStripMenuItem");
			this.insertborderToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
			this.insertborderToolStripMenuItem.BackgroundImage = null;
			this.insertborderToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
			this.insertborderToolStripMenuItem.Name = "insertborderToolStripMenuItem";
			this.insertborderToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertborderToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
			// 
			// deleteborderToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteborderToolStripMenuItem, "deleteborderToolStripMenuItem");
			this.deleteborderToolStripMenuItem.BackgroundImage = null;
			this.deleteborderToolStripMenuItem.Name = "deleteborderToolStripMenuItem";
			this.deleteborderToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteborderToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
			// 
			// toolStripMenuItemOutOfScopeBegin
			// 
			resources.ApplyResources(this.toolStripMenuItemOutOfScopeBegin, "toolStripMenuItemOutOfScopeBegin");
			this.toolStripMenuItemOutOfScopeBegin.BackgroundImage = null;
			this.toolStripMenuItemOutOfScopeBegin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertOutOfScopeBeginToolStripMenuItem,
			this.deleteOutOfScopeBeginToolStripMenuItem});
			this.toolStripMenuItemOutOfScopeBegin.Name = "toolStripMenuItemOutOfScopeBegin";
			this.toolStripMenuItemOutOfScopeBegin.ShortcutKeyDisplayString = null;
			// 
			// insertOutOfScopeBeginToolStripMenuItem
			// 
			resources.ApplyResources(this.insertOutOfScopeBeginToolStripMenuItem, "insertOutOfScopeBeginToolStripMenuItem");
			this.insertOutOfScopeBeginToolStripMenuItem.BackColor = System.Drawing.Color.Aqua;
			this.insertOutOfScopeBeginToolStripMenuItem.BackgroundImage = null;
			this.insertOutOfScopeBeginToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.insertOutOfScopeBeginToolStripMenuItem.Name = "insertOutOfScopeBeginToolStripMenuItem";
			this.insertOutOfScopeBeginToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertOutOfScopeBeginToolStripMenuItem.Click += new System.EventHandler(this.insertOutOfScopeBeginToolStripMenuItem_Click);
			// 
			// deleteOutOfScopeBeginToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteOutOfScopeBeginToolStripMenuItem, "deleteOutOfScopeBeginToolStripMenuItem");
			this.deleteOutOfScopeBeginToolStripMenuItem.BackgroundImage = null;
			this.deleteOutOfScopeBeginToolStripMenuItem.Name = "deleteOutOfScopeBeginToolStripMenuItem";
			this.deleteOutOfScopeBeginToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteOutOfScopeBeginToolStripMenuItem.Click += new System.EventHandler(this.deleteOutOfScopeBeginToolStripMenuItem_Click);
			// 
			// toolStripMenuItemOutOfScopeEnd
			// 
			resources.ApplyResources(this.toolStripMenuItemOutOfScopeEnd, "toolStripMenuItemOutOfScopeEnd");
			this.toolStripMenuItemOutOfScopeEnd.BackgroundImage = null;
			this.toolStripMenuItemOutOfScopeEnd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertOutOfScopeEndToolStripMenuItem,
			this.deleteOutOfScopeEndToolStripMenuItem});
			this.toolStripMenuItemOutOfScopeEnd.Name = "toolStripMenuItemOutOfScopeEnd";
			this.toolStripMenuItemOutOfScopeEnd.ShortcutKeyDisplayString = null;
			// 
			// insertOutOfScopeEndToolStripMenuItem
			// 
			resources.ApplyResources(this.insertOutOfScopeEndToolStripMenuItem, "insertOutOfScopeEndToolStripMenuItem");
			this.insertOutOfScopeEndToolStripMenuItem.BackColor = System.Drawing.Color.Aqua;
			this.insertOutOfScopeEndToolStripMenuItem.BackgroundImage = null;
			this.insertOutOfScopeEndToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.insertOutOfScopeEndToolStripMenuItem.Name = "insertOutOfScopeEndToolStripMenuItem";
			this.insertOutOfScopeEndToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertOutOfScopeEndToolStripMenuItem.Click += new System.EventHandler(this.insertOutOfScopeEndToolStripMenuItem_Click);
			// 
			// deleteOutOfScopeEndToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteOutOfScopeEndToolStripMenuItem, "deleteOutOfScopeEndToolStripMenuItem");
			this.deleteOutOfScopeEndToolStripMenuItem.BackgroundImage = null;
			this.deleteOutOfScopeEndToolStripMenuItem.Name = "deleteOutOfScopeEndToolStripMenuItem";
			this.deleteOutOfScopeEndToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteOutOfScopeEndToolStripMenuItem.Click += new System.EventHandler(this.deleteOutOfScopeEndToolStripMenuItem_Click);
			// 
			// toolStripMenuItem20
			// 
			resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
			this.toolStripMenuItem20.BackgroundImage = null;
			this.toolStripMenuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertShiftBeginToolStripMenuItem,
			this.deleteShiftBeginToolStripMenuItem});
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.ShortcutKeyDisplayString = null;
			// 
			// insertShiftBeginToolStripMenuItem
			// 
			resources.ApplyResources(this.insertShiftBeginToolStripMenuItem, "insertShiftBeginToolStripMenuItem");
			this.insertShiftBeginToolStripMenuItem.BackColor = System.Drawing.Color.Magenta;
			this.insertShiftBeginToolStripMenuItem.BackgroundImage = null;
			this.insertShiftBeginToolStripMenuItem.ForeColor = System.Drawing.Color.Yellow;
			this.insertShiftBeginToolStripMenuItem.Name = "insertShiftBeginToolStripMenuItem";
			this.insertShiftBeginToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertShiftBeginToolStripMenuItem.Click += new System.EventHandler(this.insertShiftBeginToolStripMenuItem_Click);
			// 
			// deleteShiftBeginToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteShiftBeginToolStripMenuItem, "deleteShiftBeginToolStripMenuItem");
			this.deleteShiftBeginToolStripMenuItem.BackgroundImage = null;
			this.deleteShiftBeginToolStripMenuItem.Name = "deleteShiftBeginToolStripMenuItem";
			this.deleteShiftBeginToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteShiftBeginToolStripMenuItem.Click += new System.EventHandler(this.deleteShiftBeginToolStripMenuItem_Click);
			// 
			// toolStripMenuItem21
			// 
			resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
			this.toolStripMenuItem21.BackgroundImage = null;
			this.toolStripMenuItem21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertShiftEndToolStripMenuItem,
			this.deleteShiftEndToolStripMenuItem});
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.ShortcutKeyDisplayString = null;
			// 
			// insertShiftEndToolStripMenuItem
			// 
			resources.ApplyResources(this.insertShiftEndToolStripMenuItem, "insertShiftEndToolStripMenuItem");
			this.insertShiftEndToolStripMenuItem.BackColor = System.Drawing.Color.Magenta;
			this.insertShiftEndToolStripMenuItem.BackgroundImage = null;
			this.insertShiftEndToolStripMenuItem.ForeColor = System.Drawing.Color.Yellow;
			this.insertShiftEndToolStripMenuItem.Name = "insertShiftEndToolStripMenuItem";
			this.insertShiftEndToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.insertShiftEndToolStripMenuItem.Click += new System.EventHandler(this.insertShiftEndToolStripMenuItem_Click);
			// 
			// deleteShiftEndToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteShiftEndToolStripMenuItem, "deleteShiftEndToolStripMenuItem");
			this.deleteShiftEndToolStripMenuItem.BackgroundImage = null;
			this.deleteShiftEndToolStripMenuItem.Name = "deleteShiftEndToolStripMenuItem";
			this.deleteShiftEndToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.deleteShiftEndToolStripMenuItem.Click += new System.EventHandler(this.deleteShiftEndToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			// 
			// load_original_state_ToolStripMenuItem
			// 
			resources.ApplyResources(this.load_original_state_ToolStripMenuItem, "load_original_state_ToolStripMenuItem");
			this.load_original_state_ToolStripMenuItem.BackgroundImage = null;
			this.load_original_state_ToolStripMenuItem.Name = "load_original_state_ToolStripMenuItem";
			this.load_original_state_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.load_original_state_ToolStripMenuItem.Click += new System.EventHandler(this.load_original_state_ToolStripMenuItem_Click);
			// 
			// undo_last_state_ToolStripMenuItem
			// 
			resources.ApplyResources(this.undo_last_state_ToolStripMenuItem, "undo_last_state_ToolStripMenuItem");
			this.undo_last_state_ToolStripMenuItem.BackgroundImage = null;
			this.undo_last_state_ToolStripMenuItem.Name = "undo_last_state_ToolStripMenuItem";
			this.undo_last_state_ToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.undo_last_state_ToolStripMenuItem.Click += new System.EventHandler(this.undo_last_state_ToolStripMenuItem_Click);
			// 
			// buttonAddDriver
			// 
			resources.ApplyResources(this.buttonAddDriver, "buttonAddDriver");
			this.buttonAddDriver.BackgroundImage = null;
			this.buttonAddDriver.Font = null;
			this.buttonAddDriver.Name = "buttonAddDriver";
			this.toolTipMain.SetToolTip(this.buttonAddDriver, resources.GetString("buttonAddDriver.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.buttonAddDriver, resources.GetString("buttonAddDriver.ToolTip1"));
			this.buttonAddDriver.UseVisualStyleBackColor = true;
			this.buttonAddDriver.Click += new System.EventHandler(this.buttonAddDriver_Click);
			// 
			// labelFinishDate
			// 
			resources.ApplyResources(this.labelFinishDate, "labelFinishDate");
			this.labelFinishDate.Name = "labelFinishDate";
			this.toolTipCampFire.SetToolTip(this.labelFinishDate, resources.GetString("labelFinishDate.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelFinishDate, resources.GetString("labelFinishDate.ToolTip1"));
			// 
			// dateTimePickerFinishDate
			// 
			resources.ApplyResources(this.dateTimePickerFinishDate, "dateTimePickerFinishDate");
			this.dateTimePickerFinishDate.BackgroundImage = null;
			this.dateTimePickerFinishDate.CalendarFont = null;
			this.dateTimePickerFinishDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFinishDate.MaxDate = new System.DateTime(2030, 12, 31, 0, 0, 0, 0);
			this.dateTimePickerFinishDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerFinishDate.Name = "dateTimePickerFinishDate";
			this.toolTipCampFire.SetToolTip(this.dateTimePickerFinishDate, resources.GetString("dateTimePickerFinishDate.ToolTip"));
			this.toolTipMain.SetToolTip(this.dateTimePickerFinishDate, resources.GetString("dateTimePickerFinishDate.ToolTip1"));
			this.dateTimePickerFinishDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerFinishDate.ValueChanged += new System.EventHandler(this.dateTimePickerFinishDate_ValueChanged);
			this.dateTimePickerFinishDate.Leave += new System.EventHandler(this.dateTimePickerFinishDate_Leave);
			this.dateTimePickerFinishDate.Enter += new System.EventHandler(this.dateTimePickerFinishDate_Enter);
			// 
			// labelStartDate
			// 
			resources.ApplyResources(this.labelStartDate, "labelStartDate");
			this.labelStartDate.Name = "labelStartDate";
			this.toolTipMain.SetToolTip(this.labelStartDate, resources.GetString("labelStartDate.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.labelStartDate, resources.GetString("labelStartDate.ToolTip1"));
			// 
			// dateTimePickerStartDate
			// 
			resources.ApplyResources(this.dateTimePickerStartDate, "dateTimePickerStartDate");
			this.dateTimePickerStartDate.BackgroundImage = null;
			this.dateTimePickerStartDate.CalendarFont = null;
			this.dateTimePickerStartDate.CustomFormat = null;
			this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStartDate.MaxDate = new System.DateTime(2030, 12, 31, 0, 0, 0, 0);
			this.dateTimePickerStartDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
			this.toolTipCampFire.SetToolTip(this.dateTimePickerStartDate, resources.GetString("dateTimePickerStartDate.ToolTip"));
			this.toolTipMain.SetToolTip(this.dateTimePickerStartDate, resources.GetString("dateTimePickerStartDate.ToolTip1"));
			this.dateTimePickerStartDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerStartDate_ValueChanged);
			this.dateTimePickerStartDate.Leave += new System.EventHandler(this.dateTimePickerStartDate_Leave);
			this.dateTimePickerStartDate.Enter += new System.EventHandler(this.dateTimePickerStartDate_Enter);
			// 
			// labelDriverName
			// 
			resources.ApplyResources(this.labelDriverName, "labelDriverName");
			this.labelDriverName.Name = "labelDriverName";
			this.toolTipCampFire.SetToolTip(this.labelDriverName, resources.GetString("labelDriverName.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelDriverName, resources.GetString("labelDriverName.ToolTip1"));
			// 
			// panelImage
			// 
			resources.ApplyResources(this.panelImage, "panelImage");
			this.panelImage.BackColor = System.Drawing.SystemColors.Control;
			this.panelImage.BackgroundImage = null;
			this.panelImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelImage.Controls.Add(this.labelCountry);
			this.panelImage.Controls.Add(this.pictureBoxSpeedConnector);
			this.panelImage.Controls.Add(this.panelSpeed);
			this.panelImage.Controls.Add(this.pictureBoxAnimatedGif);
			this.panelImage.Controls.Add(this.labelSavingPath);
			this.panelImage.Controls.Add(this.labelClock);
			this.panelImage.Controls.Add(this.pictureBoxDisk);
			this.panelImage.Font = null;
			this.panelImage.Name = "panelImage";
			this.toolTipMain.SetToolTip(this.panelImage, resources.GetString("panelImage.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelImage, resources.GetString("panelImage.ToolTip1"));
			this.panelImage.Resize += new System.EventHandler(this.panelImage_Resize);
			// 
			// labelCountry
			// 
			resources.ApplyResources(this.labelCountry, "labelCountry");
			this.labelCountry.BackColor = System.Drawing.SystemColors.Info;
			this.labelCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCountry.ForeColor = System.Drawing.SystemColors.InfoText;
			this.labelCountry.Name = "labelCountry";
			this.toolTipCampFire.SetToolTip(this.labelCountry, resources.GetString("labelCountry.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelCountry, resources.GetString("labelCountry.ToolTip1"));
			// 
			// pictureBoxSpeedConnector
			// 
			resources.ApplyResources(this.pictureBoxSpeedConnector, "pictureBoxSpeedConnector");
			this.pictureBoxSpeedConnector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(228)))), ((int)(((byte)(176)))));
			this.pictureBoxSpeedConnector.BackgroundImage = null;
			this.pictureBoxSpeedConnector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSpeedConnector.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxSpeedConnector.Font = null;
			this.pictureBoxSpeedConnector.ImageLocation = null;
			this.pictureBoxSpeedConnector.Name = "pictureBoxSpeedConnector";
			this.pictureBoxSpeedConnector.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxSpeedConnector, resources.GetString("pictureBoxSpeedConnector.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxSpeedConnector, resources.GetString("pictureBoxSpeedConnector.ToolTip1"));
			this.pictureBoxSpeedConnector.Click += new System.EventHandler(this.pictureBoxSpeedConnector_Click);
			// 
			// panelSpeed
			// 
			resources.ApplyResources(this.panelSpeed, "panelSpeed");
			this.panelSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(228)))), ((int)(((byte)(176)))));
			this.panelSpeed.BackgroundImage = null;
			this.panelSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSpeed.Font = null;
			this.panelSpeed.Name = "panelSpeed";
			this.toolTipMain.SetToolTip(this.panelSpeed, resources.GetString("panelSpeed.ToolTip"));
			this.toolTipCampFire.SetToolTip(this.panelSpeed, resources.GetString("panelSpeed.ToolTip1"));
			this.panelSpeed.MouseLeave += new System.EventHandler(this.panelSpeed_MouseLeave);
			this.panelSpeed.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSpeed_Paint);
			this.panelSpeed.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSpeed_MouseMove);
			this.panelSpeed.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelSpeed_MouseDoubleClick);
			this.panelSpeed.MouseEnter += new System.EventHandler(this.panelSpeed_MouseEnter);
			// 
			// pictureBoxAnimatedGif
			// 
			resources.ApplyResources(this.pictureBoxAnimatedGif, "pictureBoxAnimatedGif");
			this.pictureBoxAnimatedGif.BackgroundImage = null;
			this.pictureBoxAnimatedGif.ErrorImage = null;
			this.pictureBoxAnimatedGif.Font = null;
			this.pictureBoxAnimatedGif.ImageLocation = null;
			this.pictureBoxAnimatedGif.InitialImage = null;
			this.pictureBoxAnimatedGif.Name = "pictureBoxAnimatedGif";
			this.pictureBoxAnimatedGif.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxAnimatedGif, resources.GetString("pictureBoxAnimatedGif.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxAnimatedGif, resources.GetString("pictureBoxAnimatedGif.ToolTip1"));
			this.pictureBoxAnimatedGif.MouseEnter += new System.EventHandler(this.pictureBoxAnimatedGif_MouseEnter);
			// 
			// labelSavingPath
			// 
			resources.ApplyResources(this.labelSavingPath, "labelSavingPath");
			this.labelSavingPath.BackColor = System.Drawing.Color.White;
			this.labelSavingPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelSavingPath.Font = null;
			this.labelSavingPath.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelSavingPath.Name = "labelSavingPath";
			this.toolTipCampFire.SetToolTip(this.labelSavingPath, resources.GetString("labelSavingPath.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelSavingPath, resources.GetString("labelSavingPath.ToolTip1"));
			// 
			// labelClock
			// 
			resources.ApplyResources(this.labelClock, "labelClock");
			this.labelClock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(228)))), ((int)(((byte)(176)))));
			this.labelClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelClock.ForeColor = System.Drawing.Color.Maroon;
			this.labelClock.Name = "labelClock";
			this.toolTipCampFire.SetToolTip(this.labelClock, resources.GetString("labelClock.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelClock, resources.GetString("labelClock.ToolTip1"));
			// 
			// pictureBoxDisk
			// 
			resources.ApplyResources(this.pictureBoxDisk, "pictureBoxDisk");
			this.pictureBoxDisk.BackColor = System.Drawing.Color.White;
			this.pictureBoxDisk.BackgroundImage = null;
			this.pictureBoxDisk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxDisk.ContextMenuStrip = this.contextMenuStripRecords;
			this.pictureBoxDisk.Font = null;
			this.pictureBoxDisk.ImageLocation = null;
			this.pictureBoxDisk.Name = "pictureBoxDisk";
			this.pictureBoxDisk.TabStop = false;
			this.toolTipCampFire.SetToolTip(this.pictureBoxDisk, resources.GetString("pictureBoxDisk.ToolTip"));
			this.toolTipMain.SetToolTip(this.pictureBoxDisk, resources.GetString("pictureBoxDisk.ToolTip1"));
			this.pictureBoxDisk.MouseLeave += new System.EventHandler(this.pictureBoxDisk_MouseLeave);
			this.pictureBoxDisk.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDisk_MouseMove);
			this.pictureBoxDisk.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDisk_MouseDoubleClick);
			this.pictureBoxDisk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDisk_MouseDown_1);
			this.pictureBoxDisk.MouseEnter += new System.EventHandler(this.pictureBoxDisk_MouseEnter);
			// 
			// openFileDialogBmp
			// 
			resources.ApplyResources(this.openFileDialogBmp, "openFileDialogBmp");
			this.openFileDialogBmp.Multiselect = true;
			// 
			// labelMode
			// 
			resources.ApplyResources(this.labelMode, "labelMode");
			this.labelMode.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(58)))), ((int)(((byte)(163)))));
			this.labelMode.Name = "labelMode";
			this.toolTipCampFire.SetToolTip(this.labelMode, resources.GetString("labelMode.ToolTip"));
			this.toolTipMain.SetToolTip(this.labelMode, resources.GetString("labelMode.ToolTip1"));
			// 
			// timerMouseMove
			// 
			this.timerMouseMove.Tick += new System.EventHandler(this.timerMouseMove_Tick);
			// 
			// toolTipCampFire
			// 
			this.toolTipCampFire.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.toolTipCampFire.ShowAlways = true;
			// 
			// timerDetectPaper
			// 
			this.timerDetectPaper.Interval = 3000;
			this.timerDetectPaper.Tick += new System.EventHandler(this.timerDetectPaper_Tick);
			// 
			// timerStoring
			// 
			this.timerStoring.Interval = 5000;
			this.timerStoring.Tick += new System.EventHandler(this.timerStoring_Tick);
			// 
			// timerHideCountry
			// 
			this.timerHideCountry.Interval = 1000;
			this.timerHideCountry.Tick += new System.EventHandler(this.timerHideCountry_Tick);
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.labelMode);
			this.Controls.Add(this.panelImage);

			this.Controls.Add(this.panelData);
			this.Controls.Add(this.panelCharts);
			this.Controls.Add(this.statusStripMain);
			this.Controls.Add(this.menuStripMain);
			this.Font = null;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FormMain";
			this.toolTipMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.toolTipCampFire.SetToolTip(this, resources.GetString("$this.ToolTip1"));
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown_1);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.contextMenuStripDisk.ResumeLayout(false);
			this.panelData.ResumeLayout(false);
			this.panelData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFine0)).EndInit();
			this.panelDataDriving.ResumeLayout(false);
			this.panelDataDriving.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxComment)).EndInit();
			this.contextMenuStripComment.ResumeLayout(false);
			this.tabControlVehicle.ResumeLayout(false);
			this.tabPageVehicle1.ResumeLayout(false);
			this.tabPageVehicle1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance1)).EndInit();
			this.tabPageVehicle2.ResumeLayout(false);
			this.tabPageVehicle2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance2)).EndInit();
			this.tabPageVehicle3.ResumeLayout(false);
			this.tabPageVehicle3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalcDistance3)).EndInit();
			this.contextMenuStripRecords.ResumeLayout(false);
			this.panelImage.ResumeLayout(false);
			this.panelImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeedConnector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnimatedGif)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisk)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
