/*
 * Builds, as one string, a client script block that wires this user control's buttons and hidden
 * fields to jQuery blockUI overlays: a busy indicator, an alert box, a confirm box, and date,
 * year-month and time pickers. SetJQueryDialogScript splices each server control's ClientID into
 * jQuery selectors, so it has to run after the controls have their final IDs. On the client, the
 * handlers read hidden fields for the trigger id, iframe name, picker position, picker type and
 * minute interval. These fields must be filled before an open button is clicked. On close, the
 * handlers write the outcome back to hidOpen and hidConfirm, and a confirm OK replays a click on
 * the trigger element.
 */
using System;
using System.Web;
using System.Web.Profile; 
using System.Data.SqlClient;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Timers;

public partial class Common_JQueryControls_dialog : System.Web.UI.UserControl	{
	/// <summary>
	/// Does no work on load; every behaviour of the control is in the text returned by
	/// SetJQueryDialogScript.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{

	}

	/// <summary>
	/// Returns the whole script element as text, and its handlers are bound inside a document-ready
	/// callback. Element lookups go through top.$, so they search the topmost window's document.
	/// $.blockUI and $.unblockUI use the jQuery of the window the script runs in.
	/// </summary>
	protected string SetJQueryDialogScript()
	{
		// 2048 is only the starting capacity; the builder grows once the script passes that size.
		StringBuilder bulRtn = new StringBuilder(2048);
		bulRtn.AppendLine("<script type='text/javascript'>");
		bulRtn.AppendLine("$(document).ready(function() {");
		bulRtn.AppendLine("try{");
		// Runs once per top window: the hidden #bgParams input caches the overlay style, and
		// finding it already present on later loads skips this block.
		bulRtn.AppendLine("      if(top.$('#bgParams').length==0){");
		bulRtn.AppendLine("          top.$('body').append('<input id=\"bgParams\" type=\"hidden\" />');");
		// A throwaway div with the ui-widget-overlay class lets the browser resolve the theme's
		// overlay background. Those values are copied onto #bgParams as attributes, and the div is
		// removed afterwards.
		bulRtn.AppendLine("          top.$('body').append('<div id=\"tempDiv\" class=\"ui-widget-overlay\"></div>');");
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgColor',top.$('#tempDiv').css('backgroundColor'));");
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgImage',top.$('#tempDiv').css('backgroundImage'));");
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgPositionX',top.$('#tempDiv').css('backgroundPositionX'));");
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgPositionY',top.$('#tempDiv').css('backgroundPositionY'));");
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgRepeat',top.$('#tempDiv').css('backgroundRepeat'));");
		// Strips an IE-style filter string down to its number, e.g. 'Alpha(Opacity=30)' becomes
		// '30'.
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgFilter',top.$('#tempDiv').css('filter').replace('Alpha(Opacity=','').replace(')',''));");
		// The opacity is that number divided by 100, so '30' gives 0.3; when parseInt yields NaN,
		// such as when no filter text is reported, the stored value falls back to '0.5'.
		bulRtn.AppendLine("          top.$('#bgParams').attr('bgOpacity',parseInt(top.$('#bgParams').attr('bgFilter'))+''=='NaN' ? '0.5' : parseInt(top.$('#bgParams').attr('bgFilter'))*1/100 ,10);");
		bulRtn.AppendLine("          top.$('body').find('#tempDiv').remove();");
		bulRtn.AppendLine("      }");
		// Opens the busy overlay, a rounded dark box positioned from the window size. For example,
		// a 1000x600 window gives left (1000-240)/2 = 380px and top (600-80)/2 = 260px. The layer
		// behind it takes its styling from the cached #bgParams attributes.
		bulRtn.AppendLine("      top.$('#" + openBlockUI.ClientID + "').click(function() { ");
		// $.setupMultiLang is called only when the top document has a select whose id contains
		// ddlLanguage.
		bulRtn.AppendLine("              if (top.$('select[id*=ddlLanguage]').length > 0)$.setupMultiLang(); ");
		bulRtn.AppendLine("              $.blockUI({");
		// getMaxZindex is called on every open, so the base z-index is worked out again each time
		// rather than fixed once.
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		bulRtn.AppendLine("                  draggable: false,");
		bulRtn.AppendLine("                  css: { border: 'none', padding: '15px', backgroundColor: '#000', '-webkit-border-radius': '10px','border-radius':'10px', '-moz-border-radius': '10px', opacity: .5, color: '#fff',top: ($(window).height() -80) / 2 + 'px',  left: ($(window).width() - 240) / 2 + 'px',width: '210px' },");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: top.$('#bgParams').attr('bgColor'),  backgroundImage: top.$('#bgParams').attr('bgImage'), backgroundPositionX: top.$('#bgParams').attr('bgPositionX'), backgroundPositionY: top.$('#bgParams').attr('bgPositionY'), backgroundRepeat:top.$('#bgParams').attr('bgRepeat'),opacity:top.$('#bgParams').attr('bgOpacity')  },");
		bulRtn.AppendLine("                  message: '<p class=\"dtml\" style=\"font-size:40px;font-weight:bold\">資料載入中</p>' ");
		bulRtn.AppendLine("               }); ");
		bulRtn.AppendLine("       });");
		// Removes the overlay at once (fadeOut 0); return false cancels the button's default
		// action and stops the click from bubbling.
		bulRtn.AppendLine("      top.$('#" + closeBlockUI.ClientID + "').click(function() { ");
		bulRtn.AppendLine("              $.unblockUI({ fadeOut: 0 }); ");
		bulRtn.AppendLine("              return false;");
		bulRtn.AppendLine("      });");
		// Every jQuery Ajax cycle in the top document shows the busy overlay at its start and
		// closes it at its stop, but each step is skipped while isDialogOpen returns true.
		bulRtn.AppendLine("      top.$(document).ajaxStart(function(){if(!isDialogOpen())showBlockUI();}).ajaxStop(function(){if(!isDialogOpen())closeBlockUI();});");
		bulRtn.AppendLine("      top.$('#" + openAlert.ClientID + "').click(function() { ");
		// Every dialog and picker below sets hidOpen to 'open' when shown and to 'close' when
		// dismissed, so this one field tracks whether any of them is up.
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('open');");
		bulRtn.AppendLine("              if (top.$('select[id*=ddlLanguage]').length > 0)$.setupMultiLang(); ");
		bulRtn.AppendLine("              $.blockUI({");
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		bulRtn.AppendLine("                  draggable: false,");
		bulRtn.AppendLine("                  theme: true,");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: top.$('#bgParams').attr('bgColor'),  backgroundImage: top.$('#bgParams').attr('bgImage'), backgroundPositionX: top.$('#bgParams').attr('bgPositionX'), backgroundPositionY: top.$('#bgParams').attr('bgPositionY'), backgroundRepeat:top.$('#bgParams').attr('bgRepeat'),opacity:top.$('#bgParams').attr('bgOpacity')  },");
		// onBlock recentres the themed box, found two parents above divAlertDialog, using the
		// browser size and the box's own size. It then clears ui-state-active from the first
		// enabled visible input and focuses it.
		bulRtn.AppendLine("                  onBlock: function(){ var $div=top.$('#" + divAlertDialog.ClientID + "').parent().parent(); $div.css({'top': (getBrowserHeight()- $div.height()) /2 + 'px','left':(getBrowserWidth() - $div.width()) /2 + 'px'}); $div.find(':input:enabled:visible:first').removeClass('ui-state-active').focus();},");
		bulRtn.AppendLine("                  title: '<p class=\"dtml\">回應訊息</p>',");
		// focusInput is false so blockUI does not move focus itself; focus is set by onBlock
		// instead.
		bulRtn.AppendLine("                  focusInput: false,");
		// The alert body is the existing divAlertDialog element, shown inside the overlay rather
		// than copied as text.
		bulRtn.AppendLine("                  message: top.$('#" + divAlertDialog.ClientID + "') ");
		bulRtn.AppendLine("               }); ");
		bulRtn.AppendLine("       });");
		// .button() styles the close control as a jQuery UI button when the script runs; return
		// false keeps its default action from firing.
		bulRtn.AppendLine("       top.$('#" + closeAlert.ClientID + "').button().click(function() { ");
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('close'); ");
		bulRtn.AppendLine("              $.unblockUI({ fadeOut: 0 }); ");
		bulRtn.AppendLine("              return false;");
		bulRtn.AppendLine("       });");
		bulRtn.AppendLine("      top.$('#" + openConfirm.ClientID + "').click(function() { ");
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('open');");
		bulRtn.AppendLine("              if (top.$('select[id*=ddlLanguage]').length > 0)$.setupMultiLang(); ");
		bulRtn.AppendLine("              $.blockUI({");
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		bulRtn.AppendLine("                  draggable: false,");
		bulRtn.AppendLine("                  theme: true,");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: top.$('#bgParams').attr('bgColor'),  backgroundImage: top.$('#bgParams').attr('bgImage'), backgroundPositionX: top.$('#bgParams').attr('bgPositionX'), backgroundPositionY: top.$('#bgParams').attr('bgPositionY'), backgroundRepeat:top.$('#bgParams').attr('bgRepeat'),opacity:top.$('#bgParams').attr('bgOpacity')  },");
		// Same recentring and focus step as the alert, applied to the box around divConfirmDialog.
		bulRtn.AppendLine("                  onBlock: function(){var $div=top.$('#" + divConfirmDialog.ClientID + "').parent().parent(); $div.css({'top': (getBrowserHeight()- $div.height()) /2 + 'px','left':(getBrowserWidth() - $div.width()) /2 + 'px'});$div.find(':input:enabled:visible:first').removeClass('ui-state-active').focus();},");
		bulRtn.AppendLine("                  title: '<p class=\"dtml\">確認訊息</p>',");
		bulRtn.AppendLine("                  focusInput: false,");
		bulRtn.AppendLine("                  message: top.$('#" + divConfirmDialog.ClientID + "') ");
		bulRtn.AppendLine("               }); ");
		bulRtn.AppendLine("      });");
		// OK writes 'true' to hidConfirm before clicking the element whose id is in hidTrigger, so
		// that element's handler can already read the answer. When hidFrame holds a name, the
		// element is looked up in the iframe of that name; otherwise it is looked up in the top
		// document.
		bulRtn.AppendLine("      top.$('#" + confirmOK.ClientID + "').button().click(function() { ");
		bulRtn.AppendLine("                  top.$('#" + hidOpen.ClientID + "').val('close'); ");
		bulRtn.AppendLine("                  top.$('#" + hidConfirm.ClientID + "').val('true'); ");
		bulRtn.AppendLine("                  if(top.$('#" + hidFrame.ClientID + "').val()!=''){ ");
		bulRtn.AppendLine("                      top.$('iframe[name=' + top.$('#" + hidFrame.ClientID + "').val()+']').contents().find('#' + top.$('#" + hidTrigger.ClientID + "').val()).click();");
		bulRtn.AppendLine("                  }else{ ");
		bulRtn.AppendLine("                      top.$('#' + top.$('#" + hidTrigger.ClientID + "').val()).click(); ");
		bulRtn.AppendLine("                  } ");
		// The overlay is removed only after the replayed click has run.
		bulRtn.AppendLine("                  $.unblockUI({ fadeOut: 0 });");
		bulRtn.AppendLine("                  return false; ");
		bulRtn.AppendLine("      });");
		// Cancel writes 'false' to hidConfirm and triggers nothing. Its onUnblock callback moves
		// focus to the top document's body.
		bulRtn.AppendLine("      top.$('#" + confirmCancel.ClientID + "').button().click(function() { ");
		bulRtn.AppendLine("                  top.$('#" + hidOpen.ClientID + "').val('close'); ");
		bulRtn.AppendLine("                  top.$('#" + hidConfirm.ClientID + "').val('false'); ");
		bulRtn.AppendLine("                  $.unblockUI({ fadeOut: 0,onUnblock: function() { top.$('body').focus();$(this).removeClass('ui-state-focus ui-state-active'); } });");
		bulRtn.AppendLine("      });");
		bulRtn.AppendLine("      top.$('#" + openCalendar.ClientID + "').click(function() { ");
		// The language is the Language cookie's value unless that is null or the text 'NaN', in
		// which case the ddlLanguage select's value is used; it selects the datepicker regional
		// defaults.
		bulRtn.AppendLine("              var language = $.cookie(getFullCookieName('Language')) == 'NaN' || $.cookie(getFullCookieName('Language')) == null ? top.$('select[id*=ddlLanguage]').val() : $.cookie(getFullCookieName('Language'));");
		bulRtn.AppendLine("              $.datepicker.setDefaults($.datepicker.regional[language]);");
		// A new hidden container holding the inline datepicker div is prepended on each open; the
		// overlay-click handler below removes #divCalendarDialog on close.
		bulRtn.AppendLine("              top.$('body').prepend('<div id=\"divCalendarDialog\"  style=\"display:none\"><div id=\"divDatepicker\"  ></div></div>'); ");
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('open'); ");
		// X and Y come from any hidden input whose id contains hidDatepickerX or hidDatepickerY,
		// and become the picker box's absolute left and top in pixels.
		bulRtn.AppendLine("              var datepickerX=top.$('input[id*=hidDatepickerX]').val();");
		bulRtn.AppendLine("              var datepickerY=top.$('input[id*=hidDatepickerY]').val();");
		bulRtn.AppendLine("              var sDate = '' ; var e ;");
		bulRtn.AppendLine("      top.$('#divDatepicker').datepicker({");
		bulRtn.AppendLine("              changeMonth: true,");
		bulRtn.AppendLine("              changeYear: true,");
		// hidRegion holds 'back,forward' year counts, e.g. '10,5' builds yearRange 'c-10:c+5',
		// from ten years before to five after the shown year.
		bulRtn.AppendLine("              yearRange: 'c-' + top.$('#" + hidRegion.ClientID + "').val().split(',')[0]+':c+' + top.$('#" + hidRegion.ClientID + "').val().split(',')[1],");
		bulRtn.AppendLine("              beforeShow: function(){");
		bulRtn.AppendLine("                      top.$('#ui-datepicker-div').hide();");
		bulRtn.AppendLine("                      var $e=$(this);");
		// For RocDate the year options keep Gregorian values but show the value minus 1911, e.g.
		// option 2020 is labelled 109.
		bulRtn.AppendLine("                      if(top.$('#" + hidType.ClientID + "').val()=='RocDate')$e.find('select.ui-datepicker-year>option').each(function(){$(this).text(parseInt($(this).val(),10)-1911);});");
		bulRtn.AppendLine("              },");
		bulRtn.AppendLine("    \t\t\tonSelect: function(dateText,inst) { ");
		bulRtn.AppendLine("                  var sDate = '' ; var e ;");
		bulRtn.AppendLine("                  if(top.$('#" + hidFrame.ClientID + "').val()!=''){ ");
		// The field to fill is the nearest earlier sibling text input of the trigger element,
		// searched in the named iframe or in the top document.
		bulRtn.AppendLine("                      e=top.$('iframe[name=' + top.$('#" + hidFrame.ClientID + "').val()+']').contents().find('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		// For an sType of RocDate, 1911 is subtracted from the chosen year and '000' is put in
		// front before Right is called with 3. For example, '2020/05/17' passes '000109' to Right.
		// Other fields receive dateText unchanged.
		bulRtn.AppendLine("                      sDate = ( e.attr('sType')=='RocDate' ? Right(('000' + (parseInt(dateText.split('/')[0],10) - 1911)), 3) + '/' + dateText.split('/')[1] + '/' + dateText.split('/')[2] : dateText ) ;");
		// focus then blur fires the input's own focus and blur handlers after the new value is
		// written.
		bulRtn.AppendLine("                      e.val(sDate).focus().blur();");
		bulRtn.AppendLine("                  }else{ ");
		bulRtn.AppendLine("                      e=top.$('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      sDate = ( e.attr('sType')=='RocDate' ? Right(('000' + (parseInt(dateText.split('/')[0],10) - 1911)), 3) + '/' + dateText.split('/')[1] + '/' + dateText.split('/')[2] : dateText ) ;");
		bulRtn.AppendLine("                      e.val(sDate).focus().blur();");
		bulRtn.AppendLine("                  } ");
		// Clicking the overlay reuses its close handler, which unblocks, sets hidOpen to 'close'
		// and removes the container.
		bulRtn.AppendLine("                  top.$('.blockOverlay').click();");
		bulRtn.AppendLine("    \t\t\t} ");
		bulRtn.AppendLine("      });");
		// Before showing, the picker is preset from the target field, e.g. a RocDate '109/05/17'
		// becomes '2020/05/17'. An empty field clears the selection, and if no target field is
		// found the picker keeps its own default.
		bulRtn.AppendLine("                 if(top.$('#" + hidFrame.ClientID + "').val()!=''){ ");
		bulRtn.AppendLine("                      e=top.$('iframe[name=' + top.$('#" + hidFrame.ClientID + "').val()+']').contents().find('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		bulRtn.AppendLine("                          sDate = ( e.attr('sType')=='RocDate' ?  (parseInt(e.val().split('/')[0],10) + 1911) + '/' + e.val().split('/')[1] + '/' + e.val().split('/')[2] : e.val() ) ;");
		bulRtn.AppendLine("                          top.$('#divDatepicker').datepicker('setDate',sDate);");
		bulRtn.AppendLine("                      }else if(e.length >0 && e.val()==''){top.$('#divDatepicker').datepicker('setDate',null);}");
		bulRtn.AppendLine("                  }else{ ");
		bulRtn.AppendLine("                      e=top.$('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		bulRtn.AppendLine("                          sDate = ( e.attr('sType')=='RocDate' ?  (parseInt(e.val().split('/')[0],10) + 1911) + '/' + e.val().split('/')[1] + '/' + e.val().split('/')[2] : e.val() ) ;");
		bulRtn.AppendLine("                          top.$('#divDatepicker').datepicker('setDate',sDate);");
		bulRtn.AppendLine("                      }else if(e.length >0 && e.val()==''){top.$('#divDatepicker').datepicker('setDate',null);}");
		bulRtn.AppendLine("                  } ");
		// The overlay is white at opacity 0, so the page stays visible. The 260px box is placed
		// absolutely at the stored coordinates, and centerY false keeps blockUI from centring it
		// vertically.
		bulRtn.AppendLine("              var iOpacity=0;");
		bulRtn.AppendLine("              $.blockUI({");
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		bulRtn.AppendLine("                  css: { width:'260px', border: '0',cursor: 'auto',top:datepickerY+'px',left:datepickerX+'px' ,position:'absolute' },");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: '#FFF',opacity: iOpacity ,cursor:'default'},");
		bulRtn.AppendLine("                  centerY: false,");
		bulRtn.AppendLine("                  focusInput: false,");
		bulRtn.AppendLine("                  message: top.$('#divDatepicker') ");
		bulRtn.AppendLine("               }); ");
		// Bound to the .blockOverlay element that blockUI has just created, so a click anywhere
		// outside the picker box closes it.
		bulRtn.AppendLine("               $('.blockOverlay').click(function(){");
		bulRtn.AppendLine("                      $.unblockUI({ fadeOut: 0 });");
		bulRtn.AppendLine("                      top.$('#" + hidOpen.ClientID + "').val('close');");
		bulRtn.AppendLine("                      top.$('#divCalendarDialog').remove();");
		bulRtn.AppendLine("                });");
		bulRtn.AppendLine("      });");
		// Follows the calendar's flow but on #divYMpicker with a button panel, using only year and
		// month.
		bulRtn.AppendLine("      top.$('#" + openYMCalendar.ClientID + "').click(function() { ");
		bulRtn.AppendLine("              var language = $.cookie(getFullCookieName('Language')) == 'NaN' || $.cookie(getFullCookieName('Language')) == null ? top.$('select[id*=ddlLanguage]').val() : $.cookie(getFullCookieName('Language'));");
		bulRtn.AppendLine("              $.datepicker.setDefaults($.datepicker.regional[language]);");
		bulRtn.AppendLine("              top.$('body').prepend('<div id=\"divYMCalendarDialog\"  style=\"display:none\"><div id=\"divYMpicker\"  ></div></div>'); ");
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('open'); ");
		bulRtn.AppendLine("              var datepickerX=top.$('input[id*=hidDatepickerX]').val();");
		bulRtn.AppendLine("              var datepickerY=top.$('input[id*=hidDatepickerY]').val();");
		bulRtn.AppendLine("              var sDate = '' ; var e ;");
		bulRtn.AppendLine("      top.$('#divYMpicker').datepicker({");
		bulRtn.AppendLine("              changeMonth: true,");
		bulRtn.AppendLine("              changeYear: true,");
		bulRtn.AppendLine("              yearRange:'c-' + top.$('#" + hidRegion.ClientID + "').val().split(',')[0]+':c+' + top.$('#" + hidRegion.ClientID + "').val().split(',')[1],");
		bulRtn.AppendLine("              showButtonPanel: true,");
		bulRtn.AppendLine("              beforeShow: function(){");
		bulRtn.AppendLine("                      top.$('#ui-datepicker-div').hide();");
		bulRtn.AppendLine("                      var $e=$(this);");
		// beforeShow hides the day grid and the stock close button, then inserts a #btnYMClose
		// button with the same label and hover styling; setYMClose is called here and again from
		// onBlock.
		bulRtn.AppendLine("                      $e.find('.ui-datepicker-calendar').hide();");
		bulRtn.AppendLine("                      $e.find('button[class*=ui-datepicker-close]').hide();");
		bulRtn.AppendLine("                      $e.find('button[class*=ui-datepicker-close]').after('<button type=\"button\" id=\"btnYMClose\" class=\"ui-state-default ui-priority-primary ui-corner-all\">'+$e.find('button[class*=ui-datepicker-close]').text()+'</button>');");
		bulRtn.AppendLine("                      $e.find('#btnYMClose').hover(function(){$(this).addClass('ui-state-hover');},function(){$(this).removeClass('ui-state-hover');});");
		bulRtn.AppendLine("                      setYMClose();");
		// RocYM relabels the year options the same way, e.g. 2020 shows as 109.
		bulRtn.AppendLine("                      if(top.$('#" + hidType.ClientID + "').val()=='RocYM')$e.find('select.ui-datepicker-year>option').each(function(){$(this).text(parseInt($(this).val(),10)-1911);});");
		bulRtn.AppendLine("              }");
		bulRtn.AppendLine("      });");
		bulRtn.AppendLine("                 if(top.$('#" + hidFrame.ClientID + "').val()!=''){ ");
		bulRtn.AppendLine("                      e=top.$('iframe[name=' + top.$('#" + hidFrame.ClientID + "').val()+']').contents().find('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		// Fields hold only year and month, so '/01' is appended to form a date: RocYM '109/05'
		// becomes '2020/05/01', and a plain '2020/05' becomes '2020/05/01'.
		bulRtn.AppendLine("                          sDate = ( e.attr('sType')=='RocYM' ?  (parseInt(e.val().split('/')[0],10) + 1911) + '/' + e.val().split('/')[1]+'/01'  : e.val()+'/01' ) ;");
		bulRtn.AppendLine("                          top.$('#divYMpicker').datepicker('setDate',sDate);");
		bulRtn.AppendLine("                      }else if(e.length >0 && e.val()==''){top.$('#divYMpicker').datepicker('setDate',null);}");
		bulRtn.AppendLine("                  }else{ ");
		bulRtn.AppendLine("                      e=top.$('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		bulRtn.AppendLine("                          sDate = ( e.attr('sType')=='RocYM' ?  (parseInt(e.val().split('/')[0],10) + 1911) + '/' + e.val().split('/')[1]+'/01'  : e.val()+'/01' ) ;");
		bulRtn.AppendLine("                          top.$('#divYMpicker').datepicker('setDate',sDate);");
		bulRtn.AppendLine("                      }else if(e.length >0 && e.val()==''){top.$('#divYMpicker').datepicker('setDate',null);}");
		bulRtn.AppendLine("                  } ");
		bulRtn.AppendLine("              var iOpacity=0;");
		bulRtn.AppendLine("              $.blockUI({");
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		bulRtn.AppendLine("                  css: { width:'260px', border: '0',cursor: 'auto',top:datepickerY+'px',left:datepickerX+'px' ,position:'absolute' },");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: '#FFF',opacity: iOpacity ,cursor:'default'},");
		bulRtn.AppendLine("                  centerY: false,");
		bulRtn.AppendLine("                  focusInput: false,");
		bulRtn.AppendLine("                  message: top.$('#divYMpicker'), ");
		bulRtn.AppendLine("                  onBlock: function() {");
		bulRtn.AppendLine("                         setYMClose();");
		bulRtn.AppendLine("                  } ");
		bulRtn.AppendLine("               }); ");
		bulRtn.AppendLine("               $('.blockOverlay').click(function(){");
		bulRtn.AppendLine("                      $.unblockUI({ fadeOut: 0 });");
		bulRtn.AppendLine("                      top.$('#" + hidOpen.ClientID + "').val('close');");
		bulRtn.AppendLine("                      top.$('#divYMCalendarDialog').remove();");
		bulRtn.AppendLine("                });");
		bulRtn.AppendLine("      });");
		// Follows the same open, preset, block and overlay-close flow as the date pickers, using a
		// timepicker in #divTimepicker.
		bulRtn.AppendLine("      top.$('#" + openClock.ClientID + "').click(function() { ");
		bulRtn.AppendLine("              var language = $.cookie(getFullCookieName('Language')) == 'NaN' || $.cookie(getFullCookieName('Language')) == null ? top.$('select[id*=ddlLanguage]').val() : $.cookie(getFullCookieName('Language'));");
		// Regional defaults come from the same cookie-or-select language rule as the date pickers.
		bulRtn.AppendLine("              $.timepicker.setDefaults($.timepicker.regional[language]);");
		bulRtn.AppendLine("              top.$('body').prepend('<div id=\"divClockDialog\"  style=\"display:none\"><div id=\"divTimepicker\"  ></div></div>'); ");
		bulRtn.AppendLine("              top.$('#" + hidOpen.ClientID + "').val('open'); ");
		bulRtn.AppendLine("              var datepickerX=top.$('input[id*=hidDatepickerX]').val();");
		bulRtn.AppendLine("              var datepickerY=top.$('input[id*=hidDatepickerY]').val();");
		bulRtn.AppendLine("              var interval=top.$('input[id*=hidInterval]').val();");
		// hidInterval picks the minute step and grid: 'ten' gives 10, 'quarter' 15 and 'half' 30;
		// any other value, including empty, keeps the timepicker defaults.
		bulRtn.AppendLine("              switch (interval){");
		bulRtn.AppendLine("                  case 'ten':");
		bulRtn.AppendLine("                      top.$('#divTimepicker').timepicker({minuteGrid: 10,stepMinute: 10,beforeShow:function(){top.$('#ui-datepicker-div').hide();}});");
		bulRtn.AppendLine("                      break;");
		bulRtn.AppendLine("                  case 'quarter':");
		bulRtn.AppendLine("                      top.$('#divTimepicker').timepicker({minuteGrid: 15,stepMinute: 15,beforeShow:function(){top.$('#ui-datepicker-div').hide();}});");
		bulRtn.AppendLine("                      break;");
		bulRtn.AppendLine("                  case 'half':");
		bulRtn.AppendLine("                      top.$('#divTimepicker').timepicker({minuteGrid: 30,stepMinute: 30,beforeShow:function(){top.$('#ui-datepicker-div').hide();}});");
		bulRtn.AppendLine("                      break;");
		bulRtn.AppendLine("                  default :");
		bulRtn.AppendLine("                      top.$('#divTimepicker').timepicker({beforeShow:function(){top.$('#ui-datepicker-div').hide();}});");
		bulRtn.AppendLine("                      break;");
		bulRtn.AppendLine("              }");
		bulRtn.AppendLine("              var sTime = '' ; var e ;");
		bulRtn.AppendLine("                 if(top.$('#" + hidFrame.ClientID + "').val()!=''){ ");
		bulRtn.AppendLine("                      e=top.$('iframe[name=' + top.$('#" + hidFrame.ClientID + "').val()+']').contents().find('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		// The field's text goes to setTime unchanged; an empty field leaves the timepicker as it
		// was created.
		bulRtn.AppendLine("                          sTime= e.val() ;");
		bulRtn.AppendLine("                          top.$('#divTimepicker').timepicker('setTime',sTime);");
		bulRtn.AppendLine("                      }");
		bulRtn.AppendLine("                  }else{ ");
		bulRtn.AppendLine("                      e=top.$('#' + top.$('#" + hidTrigger.ClientID + "').val()).prevAll('input:text:first');");
		bulRtn.AppendLine("                      if (e.length >0 && e.val()!=''){");
		bulRtn.AppendLine("                          sTime= e.val() ;");
		bulRtn.AppendLine("                          top.$('#divTimepicker').timepicker('setTime',sTime);");
		bulRtn.AppendLine("                      }");
		bulRtn.AppendLine("                  } ");
		bulRtn.AppendLine("              var iOpacity=0;");
		bulRtn.AppendLine("              $.blockUI({");
		bulRtn.AppendLine("                  baseZ: getMaxZindex(),");
		// The time box is 200px wide, against 260px for the date pickers; setClockClose runs once
		// the overlay is shown.
		bulRtn.AppendLine("                  css: { width:'200px', border: '0',cursor: 'auto',top:datepickerY+'px',left:datepickerX+'px' ,position:'absolute' },");
		bulRtn.AppendLine("                  overlayCSS:  { backgroundColor: '#FFF',opacity: iOpacity ,cursor:'default'},");
		bulRtn.AppendLine("                  centerY: false,");
		bulRtn.AppendLine("                  focusInput: false,");
		bulRtn.AppendLine("                  message: top.$('#divTimepicker'), ");
		bulRtn.AppendLine("                  onBlock: function() {");
		bulRtn.AppendLine("                         setClockClose();");
		bulRtn.AppendLine("                  } ");
		bulRtn.AppendLine("               }); ");
		bulRtn.AppendLine("               $('.blockOverlay').click(function(){");
		bulRtn.AppendLine("                      $.unblockUI({ fadeOut: 0 });");
		bulRtn.AppendLine("                      top.$('#" + hidOpen.ClientID + "').val('close');");
		bulRtn.AppendLine("                      top.$('#divClockDialog').remove();");
		bulRtn.AppendLine("                });");
		bulRtn.AppendLine("      });");
		// Any exception during setup is caught and dropped, so handlers after the point of failure
		// stay unbound and nothing is reported.
		bulRtn.AppendLine("}catch(e){}");
		bulRtn.AppendLine("});");
		bulRtn.AppendLine("</script>");
		return bulRtn.ToString();
	}
}
