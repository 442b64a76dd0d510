// Draws the crack readings from the page's StartTime to its EndTime (today when the page has none),
// one line a sensor.
(function () {
    var today = new Date();
    today.setHours(0, 0, 0, 0);
    function bound(name, fallback) {
        var input = document.querySelector('input[name=' + name + ']');
        return input && input.value ? input.value : new Date(fallback - fallback.getTimezoneOffset() * 60000).toISOString().slice(0, 19);
    }
    var query = '?kind=Crack&startTime=' + bound('StartTime', today) + '&endTime=' + bound('EndTime', new Date(today.getTime() + 86400000));
    document.querySelectorAll('.tunnel-country-rock-chart[data-record-kind=Crack]').forEach(async function (panel) {
        var records = (await (await fetch('/api/app/tunnel-country-rock-record/get-list' + query)).json()).items;
        var lines = {};
        records.forEach(function (record) {
            (lines[record.name] = lines[record.name] || []).push([record.time, record.value]);
        });
        echarts.init(panel).setOption({
            tooltip: { trigger: 'axis' },
            legend: { top: 0 },
            grid: { top: 30, bottom: 25 },
            xAxis: { type: 'time' },
            yAxis: { type: 'value', scale: true },
            series: Object.keys(lines).map(function (name) {
                return { name: name, type: 'line', showSymbol: false, data: lines[name] };
            })
        });
    });
})();
