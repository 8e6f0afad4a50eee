using System;
using CCCommonInterfaces;

namespace Alvovio.CCF.UMIFramework
  {   
  public class UMIMessageBox
    {     
    private uint facilityCode;    
    private uint productCode;    
    private static uint productID = 0; 
    /// <summary>
    /// Shared by every instance. SetGuiContainer must be called before any ShowMessage, since every
    /// display path goes through it.
    /// </summary>
    private static ICCGUIStepContainer guiContainer;
    
    public UMIMessageBox(uint facilityCode)
      {
      this.facilityCode = facilityCode;
      // The shared product ID is read once, here. SetProductID must run before this instance is
      // constructed for the value to take effect.
      productCode = productID;
      }

    public UMIMessageBox(uint facilityCode, uint productCode)
      {
      this.facilityCode = facilityCode;
      this.productCode = productCode;
      }
    
    public static void SetProductID(uint productID)      
      {
      UMIMessageBox.productID = productID;
      }

    public static void SetGuiContainer(ICCGUIStepContainer guiContainer)      
      {
      UMIMessageBox.guiContainer = guiContainer;
      }   
    
    public enumMSGResults ShowMessage(object parentWindow, string messageName, string message, string caption)
      {
      // The icon argument is ignored here, so the name prefix decides the icon.
      return DisplayMessage(parentWindow, messageName, message, caption, enumMSGFLAGS.MSGBTN_OK, enumMSGDEFAULTBTN.MSGDEFAULT_OK, enumMSGICON.MSGICON_NONE, false);       
      }
    
    public enumMSGResults ShowMessage(object parentWindow, string messageName, string message)
      {
      return ShowMessage(parentWindow, messageName, message, "");
      }                

    public enumMSGResults ShowMessage(string messageName, string message)
      {
      return ShowMessage(null, messageName, message, "");
      }

    public enumMSGResults ShowMessage(string messageName, string message, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn)
      {
      return ShowMessage(null, messageName, message, "", msgBtn, msgDefaultBtn);
      }
    
    public enumMSGResults ShowMessage(object parentWindow, string messageName, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn)
      {
      return DisplayMessage(parentWindow, messageName, message, caption, msgBtn, msgDefaultBtn, enumMSGICON.MSGICON_NONE, false);
      }
    
    public enumMSGResults ShowMessage(string messageName, string message, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon)
      {
      return ShowMessage(null, messageName, message, "", msgBtn, msgDefaultBtn, msgIcon);
      }

    public enumMSGResults ShowMessage(object parentWindow, string messageName, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon)
      {
      // Here the caller's icon overrides the one implied by the name.
      return DisplayMessage(parentWindow, messageName, message, caption, msgBtn, msgDefaultBtn, msgIcon, true);
      }

    /// <summary>
    /// Shows the message to the user with all the UMI specification Follows.
    /// </summary>
    /// <param name="parentWindow">A handle to the parent window of the message box</param>
    /// <param name="messageIdFromMC">The message id of the message</param>
    /// <param name="message">The message to be displayed to the user</param>
    /// <param name="caption">Caption to be shown in the message box</param>
    /// <param name="msgBtn">The Buttons flags to be shown in the message box</param>
    /// <param name="msgDefaultBtn">The default button on the message box</param>
    /// <param name="msgIcon">The icon shown on the message box</param>
    /// <returns>The response from the user to the displayed message</returns>
    public enumMSGResults ShowMessage(object parentWindow, uint messageIdFromMC, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon)
      {
      string UMILabel = GetUMILabel(messageIdFromMC);

      return ShowUMIFormatedMessage(parentWindow, message, caption, msgBtn, msgDefaultBtn, msgIcon, UMILabel);      
      }

    /// <summary>
    /// Shows the message to the user with all the UMI specification Follows.
    /// </summary>
    /// <param name="parentWindow">A handle to the parent window of the message box</param>
    /// <param name="messageIdFromMC">The message id of the message</param>
    /// <param name="message">The message to be displayed to the user</param>
    /// <param name="caption">Caption to be shown in the message box</param>
    /// <param name="msgBtn">The Buttons flags to be shown in the message box</param>
    /// <param name="msgDefaultBtn">The default button on the message box</param>
    /// <param name="msgIcon">The icon shown on the message box</param>
    /// <param name="ignoreEmbeddedFacility">Ignore the facility embedded in the messageId</param>
    /// <returns>The response from the user to the displayed message</returns>
    public enumMSGResults ShowMessage(object parentWindow, uint messageIdFromMC, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon, bool ignoreEmbeddedFacility)
      {
      string UMILabel = "";

      // When false, the id is shown with the facility embedded in it; the severity bits are
      // dropped first.
      if (ignoreEmbeddedFacility == false)
      	{
        UMILabel = GetUMILabel(messageIdFromMC & 0x3FFFFFFF, false);
        }
      else
      	{
      	// Takes the top two bits as the severity and the low 16 bits as the id. The facility bits
      	// in between are discarded, and the instance's facilityCode is used instead.
      	uint severity = messageIdFromMC >> 30;
      	uint id = messageIdFromMC & 0xFFFF;
      	
        UMILabel = GetUMILabel(severity, id);
        }        

    	return ShowUMIFormatedMessage(parentWindow, message, caption, msgBtn, msgDefaultBtn, msgIcon, UMILabel);      
      }
  
    /// <summary>
    /// Shows the message to the user with all the UMI specification Follows.
    /// Message is displayed like the following.
    /// V-[PID]-[Facility]-[messageId] LocalizedText
    /// </summary>
    /// <param name="parentWindow">A handle to the parent window of the message box</param>
    /// <param name="umiLabeledMessage">Already UMI formated message</param>
    /// <param name="caption">Caption to be shown in the message box</param>
    /// <param name="msgBtn">The Buttons flags to be shown in the message box</param>
    /// <param name="msgDefaultBtn">The default button on the message box</param>
    /// <param name="msgIcon">The icon shown on the message box</param>
    /// <returns>The response from the user to the displayed message</returns>
    public enumMSGResults ShowMessage(object parentWindow, string umiLabeledMessage, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon)
      {     
      string UMILabel = "";
      // A null message is shown as empty text rather than passed through.
      string message = umiLabeledMessage ?? "";

      // Only text starting with "V-" is treated as labelled. The label ends at the first space,
      // tab or newline.
      if (umiLabeledMessage != null && umiLabeledMessage.StartsWith("V-"))
        {
        //Retrieving UMI label
        string[] part = umiLabeledMessage.Split(new char[] { ' ', '\t', '\n' }, 2);
        // With no whitespace after the label, the whole text is shown with an empty label.
        if (part.Length >= 2)
          {
          UMILabel = part[0];
          // Leading whitespace is removed so the body does not start with the separator run.
          message = part[1].TrimStart();
          }                    
        }
                                  
      return ShowUMIFormatedMessage(parentWindow, message, caption, msgBtn, msgDefaultBtn, msgIcon, UMILabel); 
      }              
    
    enumMSGResults DisplayMessage(object parentWindow, string messageName, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon, 
      bool useSpecifiedIcon)
      {      
      uint msgId = 0; 
      uint severity = 0;      
      enumMSGICON selectedMsgIcon = enumMSGICON.MSGICON_NONE;
      GetMsgIdSeverityAndIcon(messageName, ref msgId, ref severity, ref selectedMsgIcon);

      // Overloads that pass false show the icon derived from the message-name prefix rather than
      // the one given.
      if (useSpecifiedIcon == true)
      	{
      	selectedMsgIcon = msgIcon;
      	}

      string UMILabel = GetUMILabel(severity, msgId);

      return ShowUMIFormatedMessage(parentWindow, message, caption, msgBtn, msgDefaultBtn, selectedMsgIcon, UMILabel);      
      }
        
    public void GetUMIDetails(string messageName, string message, out string UMIMessage, out string helplink)
      {
      // The out values are set first so callers always get strings, even if parsing yields no id.
      UMIMessage = "";
      helplink = "";
      
      uint msgId = 0; 
      uint severity = 0;
      enumMSGICON selectedMsgIcon = enumMSGICON.MSGICON_NONE;
      GetMsgIdSeverityAndIcon(messageName, ref msgId, ref severity, ref selectedMsgIcon);

      string UMILabel = GetUMILabel(severity, msgId);

      UMIMessage = GetUMIFormatedMessage(message, UMILabel);
      
      helplink = GetHelpLink(UMILabel);    
      }
    
    enumMSGResults ShowUMIFormatedMessage(object parentWindow, string message, string caption, enumMSGFLAGS msgBtn, enumMSGDEFAULTBTN msgDefaultBtn, enumMSGICON msgIcon, string UMILabel)
      {
      string formatedUMIMessage = GetUMIFormatedMessage(message, UMILabel);
      
      string helplink = GetHelpLink(UMILabel);

      return guiContainer.ShowMessage(parentWindow, formatedUMIMessage, caption, msgBtn, msgDefaultBtn, msgIcon, helplink, null);
      }    


    string GetHelpLink(string UMILabel)      
      {
      // The help link ends with the label, so an empty label gives the bare base address.
      string helplink = "http://support.example/umi/" + UMILabel;
      return helplink;
      }
    
    string GetUMIFormatedMessage(string message, string UMILabel)      
      {
      // The label sits on its own line, with a blank line before the text. An empty label still
      // leaves the two newlines.
      string formatedUMIMessage = UMILabel + "\n\n" + message;
      return formatedUMIMessage;
      }        
    
    void GetMsgIdSeverityAndIcon(string msgName, ref uint msgId, ref uint severity, ref enumMSGICON msgIcon)      
      {      
      // A name splits into prefix, number and at least one more part on underscores. For example,
      // "Err_17_Open" gives severity 3, the error icon and id 17.
      string[] substrings = msgName.Split(new char[] { '_' });

      msgId = 0;
      severity = 0;

      try
        {     
        // Names with fewer than three parts keep severity 0 and id 0, and the icon is left as the
        // caller passed it.
        if (substrings.Length >= 3)
          {      	
          // Prefixes are compared case-insensitively. An unknown prefix keeps severity 0 but still
          // parses the number.
          if (String.Compare(substrings[0], "Info", true) == 0)
            {
            severity = 1;
            msgIcon = enumMSGICON.MSGICON_INFO;
            }
          else if (String.Compare(substrings[0], "Warn", true) == 0)
            {
            severity = 2;
            msgIcon = enumMSGICON.MSGICON_WARN;
            }
          else if (String.Compare(substrings[0], "Err", true) == 0)
            {
            severity = 3;
            msgIcon = enumMSGICON.MSGICON_ERROR;
            }                    
            
          // If the number does not parse, msgId stays 0. Any severity and icon already set by the
          // prefix are kept.
          msgId = uint.Parse(substrings[1]);
          }       
        }
      catch (Exception )
        {                 
        }        
      }             

    string GetUMILabel(uint severity, uint msgId)
      {
      string UMILabel = "";

      // Packs the code as severity in the top two bits, facility from bit 16 up and the message
      // number in the low 16 bits. Severity 2, facility 5 and message 12 give 2147483648 + 327680
      // + 12 = 2147811340.
      uint umiErrorCode = (severity << 30) + (facilityCode << 16) + msgId;
      UMILabel = GetUMILabel(umiErrorCode);
      return UMILabel;
      }
         
    public string GetUMILabel(uint umiErrorCode)
      {
      // With ignoreSeverity true, only the low 16 bits of the code are kept. The facility always
      // comes from this instance, so any facility embedded in the code is dropped.
      return GetUMILabel(umiErrorCode, true);
      }
    
    public string GetUMILabel(string messageName)
      {      
      uint msgId = 0; 
      uint severity = 0;
      enumMSGICON msgIcon = enumMSGICON.MSGICON_NONE;
      GetMsgIdSeverityAndIcon(messageName, ref msgId, ref severity, ref msgIcon);

      // The parsed message number is passed on its own. Because severity is ignored, "Warn_42_x"
      // yields the same label as "Info_42_x".
      return GetUMILabel(msgId, true);
      }
    
    public string GetUMILabel(uint umiErrorCode, bool ignoreSeverity)            
      {    
      uint facility = 0;

      // In the true branch, only facilityCode and the low 16 bits feed the label. In the false
      // branch, everything above bit 16 is treated as the facility.
      if (ignoreSeverity == true)      	      	  
      	facility = facilityCode;
      else        
        facility = umiErrorCode >> 16;
        
      uint msgId = umiErrorCode & (0xFFFF);      
      return String.Format("V-{0}-{1}-{2}", productCode, facility, msgId);            
      }  
    }
  }
