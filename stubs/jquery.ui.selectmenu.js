// Stand-in for the old jquery.ui.selectmenu plug-in, which no registry serves: served at
// Common/Scripts/jquery.ui.selectmenu(.min).js. selectmenu({style:'dropdown'}) hides each select
// behind a.ui-selectmenu (span.ui-selectmenu-status, span.ui-selectmenu-icon) and a
// ul.ui-selectmenu-menu of its options; choosing one sets the select and fires its change event.
(function ($) {
    $.fn.selectmenu = function () {
        return this.each(function () {
            var $select = $(this).hide();
            var $button = $('<a href="#" class="ui-selectmenu ui-widget ui-state-default ui-corner-all">' +
                '<span class="ui-selectmenu-status"></span><span class="ui-selectmenu-icon ui-icon ui-icon-triangle-1-s"></span></a>');
            var $menu = $('<ul class="ui-selectmenu-menu ui-widget ui-widget-content ui-corner-all"></ul>');
            $button.find('span.ui-selectmenu-status').text($select.find('option:selected').text());
            $select.find('option').each(function () {
                var $option = $(this);
                $('<li><a href="#"></a></li>').appendTo($menu).find('a').text($option.text()).click(function () {
                    $menu.hide();
                    $button.find('span.ui-selectmenu-status').text($option.text());
                    $select.val($option.val()).change();
                    return false;
                });
            });
            $button.click(function () {
                var oOffset = $button.offset();
                $menu.css({ top: oOffset.top + $button.outerHeight(), left: oOffset.left }).toggle();
                return false;
            });
            $(document).click(function () { $menu.hide(); });
            $select.after($button);
            $('body').append($menu);
        });
    };
})(jQuery);
