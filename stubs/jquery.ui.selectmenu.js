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
                    close();
                    $button.find('span.ui-selectmenu-status').text($option.text());
                    $select.val($option.val()).change();
                    return false;
                });
            });
            // A closed menu stays laid out off the page, so its items can be measured.
            function close() {
                $menu.removeClass('ui-selectmenu-open').css('left', -9999);
            }
            $button.click(function () {
                if ($menu.hasClass('ui-selectmenu-open')) {
                    close();
                } else {
                    var oOffset = $button.offset();
                    $menu.addClass('ui-selectmenu-open').css({ top: oOffset.top + $button.outerHeight(), left: oOffset.left });
                }
                return false;
            });
            $(document).click(close);
            $select.after($button);
            $('body').append($menu);
        });
    };
})(jQuery);
