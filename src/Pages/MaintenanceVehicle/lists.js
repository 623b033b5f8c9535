const table = document.querySelector('table[data-api]');
const rows = table.createTBody();
const dialog = document.body.appendChild(document.createElement('dialog'));

async function load() {
    rows.replaceChildren();
    for (const item of (await (await fetch('/api/maintenance-vehicle/' + table.dataset.api)).json()).items) {
        const row = rows.insertRow();
        table.dataset.columns.split(',').forEach(column => row.insertCell().textContent = item[column[0].toLowerCase() + column.slice(1)] ?? '');
        row.insertCell().append(Object.assign(document.createElement('button'), { textContent: table.dataset.edit, onclick: () => open('/EditModal?id=' + item.id) }));
    }
}

async function open(dialogPage) {
    const url = location.pathname + dialogPage;
    dialog.innerHTML = await (await fetch(url)).text();
    dialog.querySelector('form').onsubmit = async event => {
        event.preventDefault();
        if ((await fetch(url, { method: 'POST', body: new FormData(event.target) })).status === 204) {
            dialog.close();
            load();
        }
    };
    dialog.showModal();
}

document.querySelector('[data-new]')?.addEventListener('click', () => open('/CreateModal'));
load();
