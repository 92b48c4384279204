/*
 * Runs a fixed batch of image clean-up jobs through one PaperTools COM object when the form's
 * button is clicked, then shows what the jobs returned. The constructor builds the form, and the
 * designer code wires button1's Click to button1_Click. The handler finds the SDK folder from the
 * executable's location, turns on the component's debug log, and then sends eighteen command
 * strings in a fixed order. Each command names an input image under sample and a numbered output
 * file under sample\output. The text each call returns is appended to one string, which a single
 * message box shows at the end.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Creates button1 and attaches button1_Click to its Click event. Without this call the
            // form has no button and the batch can never run.
            InitializeComponent();
        }

        /// <summary>
        /// Makes every PaperTools call synchronously on the UI thread. The form cannot respond
        /// until all eighteen jobs have returned.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The component's type comes from the referenced VeryPDF assembly: there is no COM
            // registry to look a ProgID up in.
            Type type = typeof(VeryPDF.PaperToolsCom);

            // Create the COM object
            VeryPDF.PaperToolsCom paperToolsCom = (VeryPDF.PaperToolsCom)Activator.CreateInstance(type);
            // The folder holding the running executable. For example, C:\sdk\bin\app.exe gives
            // C:\sdk\bin.
            string codedir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // Goes one folder up from the executable's folder, so C:\sdk\bin becomes C:\sdk. Every
            // input and output path below is built under this folder, so the executable must sit
            // one level below the folder that contains sample.
            string sdkpath = System.IO.Directory.GetParent(codedir).FullName;
            // Gathers the return text of every job in call order. Nothing is placed between
            // results, so their texts run together.
            string retText = "";
            // Increases by one after each job, which makes every output name unique:
            // _output_0.png, _output_1.tif, and so on up to _output_17.tif. Jobs that read the
            // same input with different options therefore do not overwrite each other's results.
            int outputIndex = 0;
            // Called once on the shared instance, before the first PaperTools call, so the setting
            // is already in place for every job below.
            paperToolsCom.EnableDebugLog(true);
            {
                // Each job sits in its own brace block, which gives it a separate scope. That lets
                // sImageFile, sTargetFile and strCmd be declared again in every block without name
                // clashes.
                string sImageFile = sdkpath + "\\sample\\test_table_ocr.tif";
                // This is the only job whose output name ends in .png. Every later job writes a
                // .tif name.
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".png";
                // Each command has the same layout: the fixed leading token after -$, then the
                // options, then the input path, then the output path. Both paths are wrapped in
                // double quotes, so a space in the SDK folder name does not split a path.
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removelongline 0 -boxobjects \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_black_border1.jpg";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removelongline 0 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // This job and the next both read test_despeckle.tif. This one passes
                // -removeshortline 5, and the next passes -removeshortline 3 together with
                // -removelongline 0.
                string sImageFile = sdkpath + "\\sample\\test_despeckle.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removeshortline 5 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_despeckle.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removeshortline 3 -removelongline 0 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // Three jobs use the -removelongline option with different numbers: 200 on
                // test_line.png here, then 100 on test_table_ocr.tif, then 0 on test_skew.tif.
                string sImageFile = sdkpath + "\\sample\\test_line.png";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removelongline 200 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_table_ocr.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removelongline 100 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_skew.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removelongline 0 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // This job and the next both read test_negative.png. This one uses -deskew with
                // -skewrange 45, and the next uses -deskew2 with no extra value.
                string sImageFile = sdkpath + "\\sample\\test_negative.png";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -deskew -skewrange 45 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_negative.png";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -deskew2 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // Two despeckle variants run on one input. This job passes -despeckle alone, and
                // the next passes -despeckle2 with -specklesize 20.
                string sImageFile = sdkpath + "\\sample\\test_despeckle.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -despeckle \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_despeckle.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -despeckle2 -specklesize 20 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // From here on, four jobs use -removeborder or -trimmargin, with a -fuzz value of
                // 50, 80, 80, or none at all.
                string sImageFile = sdkpath + "\\sample\\test_despeckle.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removeborder -fuzz 50 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_black_border1.jpg";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -removeborder -fuzz 80 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_black_border1.jpg";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -trimmargin -fuzz 80 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_black_border1.jpg";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -trimmargin \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // Passes -trimcolor and -fuzz 100 together with -trimmargin, on the table image
                // rather than on the black-border image.
                string sImageFile = sdkpath + "\\sample\\test_table_ocr.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -trimmargin -trimcolor FFFFFF -fuzz 100 \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                // The last two jobs both read test_table_ocr.tif: this one passes -ocr with
                // -boxpic, and the final one passes -layout.
                string sImageFile = sdkpath + "\\sample\\test_table_ocr.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -ocr -boxpic \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            {
                string sImageFile = sdkpath + "\\sample\\test_table_ocr.tif";
                string sTargetFile = sdkpath + "\\sample\\output" + "\\_output_" + outputIndex.ToString() + ".tif";
                string strCmd = "-$ XXXXXXXXXXXXXXXXXX -layout \"" + sImageFile + "\" \"" + sTargetFile + "\"";
                retText = retText + paperToolsCom.PaperTools(strCmd);
                outputIndex++;
            }
            // Shown only after all eighteen jobs have returned. An exception from any call skips
            // this and loses the text gathered so far.
            MessageBox.Show(retText);
        }
    }
}
