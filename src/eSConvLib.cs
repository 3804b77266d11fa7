using System;
using System.Windows.Forms;
using System.Runtime;
using eSConv;

namespace eSConv
{
	/// <summary>
	/// Conversion Type supproted 
	/// </summary>
	public enum eConvType
	{
		/// <summary>
		/// Values are implicit, 0 through 4 in declaration order. Add new kinds at the end so the
		/// existing numbers stay the same wherever a kind is passed or stored as an integer.
		/// </summary>
		TDC_ADRBOOK_CONV,
		TDC_TEMPL_CONV,
		TDC_BOX_CONV,
		TDC_MEATSCANTEMP_CONV,
		/// <summary>
		/// This is value 4.
		/// </summary>
		TDC_XMLFORMATFILE_CONV
	}

	/// <summary>
	/// Error code conversion
	/// </summary>
	public enum eErrorCodes
	{
		/// Success 
		TDC_ERROR_SUCCESS = 0,

		/// Config XML not found 
		TDC_ERROR_CONFIG_INI_NOT_FOUND	= -100,

		/// Address book XSL file doesn't exist
		TDC_ERROR_AB_XSL_NOT_FOUND = -101,		

		/// Template XSL file doesn't exist
		TDC_ERROR_TEMPL_XSL_NOT_FOUND = -102,		

		/// Input file doesn't exist
		TDC_ERROR_INPUT_FILE_NOT_FOUND = -103,	

		/// Output file selected is invalid
		TDC_ERROR_INVALID_OUTPUT_FILE_SELECTED	= -104,	

		/// XML is defective
		TDC_ERROR_CONFIG_INI_DEFECT = -110,		

		/// Address book XSL file is defective
		TDC_ERROR_AB_XSL_DEFECT	= -111,		

		/// Template XSL file is defective
		TDC_ERROR_TEMPL_XSL_DEFECT = -112,		

		/// Input file is defective
		TDC_ERROR_INPUT_FILE_DEFECT	= -113,	

		/// Post Processing file is defective
		TDC_ERROR_DEFECTIVE_POSTPROCESSING_FILE = -114,

		/// Address book conversion failiure
		TDC_ERROR_AB_CONV_FAIL = -120,	

		/// Template book conversion failiure
		TDC_ERROR_TEMPL_CONV_FAIL = -121,		

		/// e-Filing converion error
		TDC_ERROR_E_FILING_CONV_FAIL = -122,		

		/// Invalid file path
		TDC_ERROR_FILE_PATH = -150,	

		/// Can't find Box Lib
		TDC_ERROR_BOX_LIB_NOT_FOUND	= -200,			

		/// Unauthorized Access EXP
		TDC_ERROR_UNAUTH_ACESS_EXP = -201,	

		/// No sufficient space available to write the file 
		TDC_ERROR_DISK_FULL	= -202,	

		/// Access to output file is blocked
		TDC_OUTPUTFILE_ACCESS_DENIED = -203, 

		/// Access to Output folder is blocked
		TDC_OUTPUTFOLDER_ACCESS_DENIED = -204,

		/// Incorrect output file name and password
		TDC_OUTPUT_PWD_INCORRECT = -205,

		/// MetaScan template preparation XSL not found
		TDC_ERROR_METASCAN_TEMPL_XSL_NOT_FOUND = -206,

		/// The log file XSL for meta scan templates not found
		TDC_ERROR_METASCAN_TEMPL_LOG_XSL_NOT_FOUND = -207,

		/// No sufficient space in C:\ drive
		TDC_ERROR_DISK_FULL_IN_C_DRIVE	= -208,		

		/// MetaScan template preparation XSL is defective
		TDC_METASCAN_TEMPL_XSL_DEFECTIVE = -210,  

		/// The log file XSL for meta scan templates is defective
		TDC_METASCAN_TEMPL_LOG_XSL_DEFECTIVE = -211,
		
		/// Provided input folder was invalid
		TDC_ERROR_INPUT_FOLDER = -212,

		/// Input file does not exists
		TDC_ERROR_INPUT_FILE = -213,

		/// Blank name provided for Controller Name
		TDC_ERROR_CONTROLLERNAME_BLANK = -214,

		/// Post Processing file not found
		TDC_POSTPROCESSING_FILE_NOT_FOUND = -215
	}

	/// <summary>
	/// Conversion status
	/// </summary>
	public enum enConvStatus
	{
		/// Conversion start
		START = 0,
		/// <summary>
		/// This is 1 because it directly follows START = 0.
		/// </summary>
		ERROR_INPUT,
		ERROR_OUTPUT,
		/// Error in XSL 
		ERROR_XSL,
		/// Error while conversion 
		ERROR_CONV,
		/// <summary>
		/// The metadata and log stylesheet failures (5 and 6) are reported separately from the
		/// general XSL error (3).
		/// </summary>
		ERROR_METAXSL,
		ERROR_LOGXSL,
		ERROR_CURRUPT_INPUT,
		ERROR_UNSPUUROTED_PARAMETERS,
		/// <summary>
		/// Members after START take implicit values counting up from 1, so this one is 9 and
		/// SUCCESS is 10. Inserting a member anywhere above SUCCESS renumbers everything below it,
		/// which breaks any code that stored or compared these numbers.
		/// </summary>
		ERROR_INCORRECT_MEDIA_SIZE,
		/// Success
		SUCCESS
	}
}
