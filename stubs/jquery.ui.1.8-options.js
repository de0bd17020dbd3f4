// Stand-in for the jQuery UI 1.8 options that the controls' scripts set, which no registry serves
// in a browser-ready build: served at Common/Scripts/jquery.ui.1.8-options.js, after the served
// jQuery UI 1.11, whose tabs and accordion it extends and hands on to.
// tabs: selected, tabs('option', 'selected', n), cookie, select, ajaxOptions.error;
// accordion: autoHeight.
(function ($) {
    var iPanel = 0;
    $.widget('ui.tabs', $.ui.tabs, {
        _create: function () {
            var o = this.options;
            if (o.selected === undefined && o.cookie && $.cookie(o.cookie.name)) {
                o.selected = parseInt($.cookie(o.cookie.name), 10);
            }
            if (o.selected !== undefined) o.active = o.selected;
            if (o.select) o.beforeActivate = o.select;
            this._super();
        },
        // 1.8 named the panels of loaded tabs ui-tabs-n, which the select handlers look for
        _processTabs: function () {
            var that = this;
            this._getList().find('> li:not([aria-controls])').each(function () {
                var a = $('a', this)[0];
                if (a && !that._isLocal(a)) $(this).attr('aria-controls', 'ui-tabs-' + (++iPanel));
            });
            this._super();
        },
        _setOption: function (key, value) {
            this._super(key == 'selected' ? 'active' : key, value);
        },
        _trigger: function (type, event, data) {
            var o = this.options;
            if (type == 'activate' && o.cookie) $.cookie(o.cookie.name, o.active, o.cookie);
            return this._super(type, event, data);
        },
        // error(xhr, status, index, anchor), the anchor pointing at its panel as in 1.8
        _ajaxSettings: function (anchor, event, eventData) {
            var that = this, settings = this._super(anchor, event, eventData), o = this.options.ajaxOptions;
            if (o && o.error) {
                settings.error = function (xhr, status) {
                    o.error(xhr, status, that.anchors.index(anchor), $('<a>').attr('href', '#' + eventData.panel.attr('id'))[0]);
                };
            }
            return settings;
        }
    });
    $.widget('ui.accordion', $.ui.accordion, {
        _create: function () {
            if (this.options.autoHeight === false) this.options.heightStyle = 'content';
            this._super();
        }
    });
})(jQuery);
